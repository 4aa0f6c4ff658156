/*
 * Runs a spot-the-difference round across two mirrored scenes, each seen by its own camera, where
 * the left and right arrays hold matching objects at the same index. Start moves both cameras to
 * one random x, nudges the left camera by an amount that depends on the aspect ratio, and gives
 * each pair the same translated word. It then schedules StartGame, which builds the name-to-word
 * dictionary on the shared controller and calls RemoveFromScreen. RemoveFromScreen picks the pairs
 * to find, hides one side's picture in each, and enables their colliders. While
 * Variables.startGame is set, Update handles taps every frame, counts found pairs, and once the
 * count reaches numberOfObjects saves progress and shows the high-score menu after a delay.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;


/// <summary>
/// Holds little state of its own: the found count, score text, combos and menus are read from and
/// written to gameController, and level progress goes to the static GeneralSettings.
/// </summary>
public class LevelFourGameFive : MonoBehaviour
{
    /// <summary>
    /// Every object must be labelled here before StartGame runs, because StartGame reads
    /// translatedWord from the left array after gameController.startGameTime seconds.
    /// </summary>
    void Start()
    {
        clickedOn = key = value = string.Empty;
        // Each found pair passes this amount to gameController.AddScore.
        pointsPerObject = 10000;
        // With the default numberOfObjects the counter starts as "0 / 6" and is rewritten as "n /
        // 6" on every find.
        gameController.scoreText.text = "0 / " + numberOfObjects;

        // Both cameras get the same random x in the range -2.5 to 2.5, so the two views show the
        // same slice of the scene. For example, 1.0 puts both at x = 1.0 before the left one is
        // nudged below.
        randomCameraPosition = Random.Range(-2.5f, 2.5f);
        cameraLeft.transform.position = new Vector3(randomCameraPosition, this.cameraLeft.transform.position.y, this.cameraLeft.transform.position.z);
        cameraRight.transform.position = new Vector3(randomCameraPosition, this.cameraRight.transform.position.y, this.cameraRight.transform.position.z);

        // The shift starts from the left camera's position after the random move. Branches run
        // from widest to narrowest: 16:9 (about 1.78) takes the first, 15:9 (about 1.67) the
        // second, exactly 16:10 (1.6) fails the strict test and lands in the third, 3:2 (1.5) goes
        // to the fourth and 4:3 (about 1.33) to the fifth.
        float cameraXposition = this.cameraLeft.transform.position.x;
        if (Camera.main.aspect > 1.7f)
        {
            //16:9
            Debug.Log("16:9");
            // With x = 1.0 on a 16:9 screen, the left camera ends at 0.925 while the right one
            // stays at 1.0.
            cameraXposition -= 0.075f;
        }
        else if (Camera.main.aspect > 1.6f)
        {
            //15:9
            Debug.Log("15:9");
            cameraXposition -= 0.06f;
        }
        else if (Camera.main.aspect >= 1.6f)
        {
            //16:10
            Debug.Log("16:10");
            cameraXposition -= 0.06f;
        }
        else if (Camera.main.aspect >= 1.5f)
        {
            // 3:2
            Debug.Log("3:2");
            cameraXposition -= 0.058f;
        }
        else if (Camera.main.aspect > 1.3f)
        {
            // 4:3
            Debug.Log("4:3");
            cameraXposition -= 0.058f;
        }
        else
        {
            Debug.Log("unknown aspect");
            // Any aspect of 1.3 or below gets the same shift as 3:2 and 4:3.
            cameraXposition -= 0.058f;
        }

        // Only the left camera gets the aspect shift; the right camera keeps the plain random x.
        Vector3 cameraLeftPosition = new Vector3(cameraXposition, this.cameraLeft.transform.position.y, this.cameraLeft.transform.position.z);
        this.cameraLeft.transform.position = cameraLeftPosition;




        // Words are set at the same index in both arrays, so left[i] and right[i] form a pair with
        // one word. Both arrays need at least 44 entries or these lines throw.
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

        // This list matches the right side; the dictionary in StartGame is built from this array,
        // so the two lists must stay in step.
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



        // Invoke finds the method by its name string, so renaming StartGame means changing this
        // string too.
        Invoke("StartGame", gameController.startGameTime);
    }


    /// <summary>
    /// Shared controller that owns the dictionary, score text, found count, combos, hints, bingo
    /// effect and menus used throughout.
    /// </summary>
    public GameControllerLevelFour gameController;
    /// <summary>
    /// Parallel arrays for the two scenes, where index i on each side is the same object; StartGame
    /// indexes both arrays with the left array's length.
    /// </summary>
    public GameObject[] hiddenObjectsInThisGame_left;
    public GameObject[] hiddenObjectsInThisGame_right;
    /// <summary>
    /// Snapshot of the dictionary keys; its first four entries fill the four item labels.
    /// </summary>
    private List<string> keys;
    private string clickedOn;
    /// <summary>
    /// Name and word of the last found object, handed to ChangeObjectInList.
    /// </summary>
    private string key, value;
    private string test;
    private int pointsPerObject;
    /// <summary>
    /// Sets how many pairs must be found to win, and must stay at or below 6, the length of
    /// randomNumber.
    /// </summary>
    public int numberOfObjects = 6;
    /// <summary>
    /// Indices of the chosen pairs, written by RemoveFromScreen and read again when their colliders
    /// are enabled.
    /// </summary>
    private int[] randomNumber = new int[6];
    /// <summary>
    /// Cached animator state, used to check whether the bingo animation is already playing.
    /// </summary>
    private AnimatorStateInfo stateInfo;

    /// <summary>
    /// Template for the check mark; SpawnCheckImage clones it once per side.
    /// </summary>
    public GameObject checker;
    /// <summary>
    /// Each side has its own canvas and camera; check marks and the bingo effect go on the canvas
    /// of the matching side.
    /// </summary>
    public GameObject canvasLeft, canvasRight;
    public Camera cameraLeft, cameraRight;
    /// <summary>
    /// Public, but Start overwrites it with a random value on every run.
    /// </summary>
    public float randomCameraPosition;

    /// <summary>
    /// Does nothing unless slot 5 of gameNumberInLevel equals 5. FindHiddenObjects and Win make the
    /// same check, so the round only runs at that point of level progress.
    /// </summary>
    private void StartGame()
    {
        if (GeneralSettings.gameNumberInLevel[5] == 5)
        {
            // Lets Update start calling FindHiddenObjects, Win and the wrong-answer pause check.
            Variables.startGame = true;

            // Every collider is turned off first, so only the pairs RemoveFromScreen enables later
            // respond to taps. The right array is indexed with the left length, so it must be at
            // least as long.
            for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
            {
                hiddenObjectsInThisGame_left[i].collider2D.enabled = false;
                hiddenObjectsInThisGame_right[i].collider2D.enabled = false;
            }

            // Keyed by hiddenObjectName; Add throws on a repeated key, so every left object needs
            // a distinct name.
            gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame_left.Length);
            for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
            {
                gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
            }
            // The first four keys fill the item labels, so at least four objects are needed.
            keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);
            gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
            gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
            gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
            gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];
            // Runs last, after the dictionary exists and all colliders are off, so the colliders
            // it enables are not switched off again.
            RemoveFromScreen();
        }
    }

    /// <summary>
    /// Win runs after FindHiddenObjects in the same frame, so the tap that finds the last pair ends
    /// the round at once.
    /// </summary>
    private void Update()
    {
        if (Variables.startGame)
        {
            FindHiddenObjects();
            Win();
            gameController.PauseGameOnFiveWrongAnswers();
        }
    }

    /// <summary>
    /// Picks numberOfObjects distinct pair indices whose left object lies inside the left camera's
    /// view. It hides the picture on one side of each pair, then enables the chosen colliders by
    /// name.
    /// </summary>
    public void RemoveFromScreen()
    {
        // Viewport x 0 and 1 at the near plane give the world x of the left and right edges of the
        // view; both edges come from cameraLeft.
        Vector3 screenLeftWorldPoint = cameraLeft.ViewportToWorldPoint(new Vector3(0, 0, cameraLeft.nearClipPlane));
        Vector3 screenRightWorldPoint = cameraLeft.ViewportToWorldPoint(new Vector3(1, 0, cameraLeft.nearClipPlane));

        for (int i = 0; i < numberOfObjects; i++)
        {
            // Indices come from Randomness.RndRange over the array length. The loops below only
            // end once an unused index inside the margin is found, so the array needs at least
            // numberOfObjects such objects.
            int r = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
            while (randomNumber.Contains(r))
            {
                r = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);

            }

            // Keeps only objects more than 0.2 world units inside either edge; for edges at -3 and
            // 3, x must lie strictly between -2.8 and 2.8. Each redraw here repeats the
            // distinct-index check.
            while (!(hiddenObjectsInThisGame_left[r].transform.position.x > (screenLeftWorldPoint.x + 0.2f) && hiddenObjectsInThisGame_left[r].transform.position.x < (screenRightWorldPoint.x - 0.2f)))
            {
                r = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
                while (randomNumber.Contains(r))
                {
                    r = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
                }

                Debug.Log(" is outside screen");
            }

            // Stored before the side is chosen, so the collider loop below can reuse the same
            // indices.
            randomNumber[i] = r;
            Debug.Log("i: " + i);
            // When RndRange returns 1 the left picture is hidden, otherwise the right one; the
            // missing picture is the difference the player must spot.
            if (Randomness.RndRange(1,3) == 1)
            {

                // Only the child at AnimationHolder/Picture is deactivated, so the object itself
                // and its collider stay in place.
                hiddenObjectsInThisGame_left[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);

            }
            else
            {
                hiddenObjectsInThisGame_right[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            }

        }

        // Colliders are enabled by hiddenObjectName, after all six picks are made. Both sides share
        // the same name, so either side of a chosen pair becomes tappable.
        for (int j = 0; j < numberOfObjects; j++)
        {
            Debug.Log("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[j]].GetComponent<HiddenObject>().translatedWord);
            gameController.EnableCollider(hiddenObjectsInThisGame_right[randomNumber[j]].GetComponent<HiddenObject>().hiddenObjectName);
        }
    }

    /// <summary>
    /// Fires once. The flag is cleared and gameNumberInLevel[5] moves from 5 to 6, so neither this
    /// check nor the tap handler passes on later frames.
    /// </summary>
    private void Win()
    {
        if (GeneralSettings.gameNumberInLevel[5] == 5 && gameController.numberOfHiddenObjects == numberOfObjects)
        {
            Variables.startGame = false;
             // The coroutine is started before the progress lines below, which still run in this
             // frame; its wait delays only the menu.
             StartCoroutine(WiatBeforeEnding());

            GeneralSettings.gameNumberInLevel[5]++;
            // Adds the end-of-level coin bonus, and adds this round's pointsSum to slot 5 of the
            // points array.
            GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
            GeneralSettings.points[5] += gameController.pointsSum;

            // All three values are written to PlayerPrefs and saved at once, so progress survives
            // a restart.
            PlayerPrefs.SetInt("levelFourGameNumber", GeneralSettings.gameNumberInLevel[5]);
            PlayerPrefs.SetInt("coins", GeneralSettings.coins);
            PlayerPrefs.SetInt("pointsInLevelFour", GeneralSettings.points[5]);
            PlayerPrefs.Save();
        }
    }
    /// <summary>
    /// Waits 1 second, then schedules CallFinishLevelHolder 1.1 seconds later, so the menu appears
    /// about 2.1 seconds after the win.
    /// </summary>
    IEnumerator WiatBeforeEnding()
    {
        yield return new WaitForSeconds(1f);
        Invoke("CallFinishLevelHolder", 1.1f);
        
        
    }
    /// <summary>
    /// Resets the combo and shows the high-score menu. SendMessage with RequireReceiver then logs
    /// an error if highScoreScript has no FinishHolderInHighScoreMenu method.
    /// </summary>
    void CallFinishLevelHolder()
    {
        
        gameController.ResetCombo();
        gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu); // enable menu
        gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu", SendMessageOptions.RequireReceiver);
    }

    /// <summary>
    /// Handles at most one tap per frame. The name returned by the 2D raycast decides whether the
    /// tap is a background miss, an ignored UI or edge hit, or a candidate object.
    /// </summary>
    private void FindHiddenObjects()
    {
        if (GeneralSettings.gameNumberInLevel[5] == 5)
        {
            if (Input.GetMouseButtonDown(0))
            {
                clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
                string result = gameController.RaycastFunct2D(Input.mousePosition);
                Debug.Log("result: " + result);
                if (clickedOn.Equals(result))
                {
                    // A tap on either background counts as a wrong answer; true marks the left
                    // side.
                    if (result.Equals("BackgroundLeft") || result.Equals("BackgroundRight"))
                    {
                        Debug.Log("background: ");
                        if (result.Equals("BackgroundLeft"))
                        {
                            gameController.WrongAnswer(true);
                        }
                        else
                            gameController.WrongAnswer(false);
                    }
                    else if (result.Equals("Buttons") || result.Equals("BuyCoins") || result.Equals("ButtonPause") || result.Equals("ButtonHint") || result.Equals(string.Empty) || result.Equals("ColliderLeft") || result.Equals("ColliderRight"))
                    {
                        // Buttons, pause, hint, coin shop, the side colliders and an empty hit are
                        // all ignored. This return also skips ComboByTime for the frame.
                        Debug.Log("other: ");
                        return;
                    }
                    else
                    {

                        Debug.Log("object: ");
                        // The hit object is looked up by name, so object names must be unique in
                        // the scene.
                        GameObject thisObject = GameObject.Find(result);
                        // Only objects with an enabled collider count. SpawnCheckImage turns off
                        // both sides after a find, so each pair counts once.
                        if (thisObject.collider2D.enabled)
                        {
                            SetBingo(result, thisObject);
                            // The count goes up before the text update and AddScore; with 6
                            // objects, the third find shows "3 / 6".
                            gameController.numberOfHiddenObjects++;
                            gameController.scoreText.text = gameController.numberOfHiddenObjects + " / " + numberOfObjects;
                            gameController.AddScore(pointsPerObject);
                            // After scoring, the controller is told which item was found, the
                            // combo is filled, wrong answers are reset and the hint is turned off;
                            // the check marks come last.
                            key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
                            value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;
                            gameController.ChangeObjectInList(key, value);
                            gameController.FillCombo();
                            gameController.ResetWrongAnswers();
                            gameController.DisableHint();
                            SpawnCheckImage(thisObject);
                            
                        }


                    }
                }
            }
            // Runs every frame while the game number is 5, whether or not there was a tap, except
            // when an ignored tap returned above.
            gameController.ComboByTime();
        }
    }

    /// <summary>
    /// Works out the partner's name from the tapped one and marks both sides. Names must have the
    /// form Object_id_Side with at least three parts; for example, Object_7_Right gives the left
    /// name Object_7_Left.
    /// </summary>
    public void SpawnCheckImage(GameObject item)
    {
        GameObject newChecker;
        string result = item.name;
        string left;
        string right;
        const char delimiter = '_';
        string[] substrings = result.Split(delimiter);
        // Any third part other than Right is treated as the left side.
        if (substrings[2] == "Right")
        {
            right = item.name;
            left = "Object_" + substrings[1] + "_Left";
        }
        else
        {
            right = "Object_" + substrings[1] + "_Right";
            left = item.name;
        }


        GameObject objectLeft = GameObject.Find(left);
        GameObject objectRight = GameObject.Find(right);

        // Each clone is parented with worldPositionStays false so it takes canvas-local values. It
        // is then placed at the object's world position converted into the canvas's local space.
        newChecker = Instantiate(checker) as GameObject;
        newChecker.transform.SetParent(canvasRight.transform, false);
        newChecker.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        newChecker.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(objectRight.transform.position);
        
        newChecker.SetActive(true);
        // Sibling index 0 makes the mark draw before its siblings, so other canvas children render
        // over it.
        newChecker.transform.SetSiblingIndex(0);

        // Both colliders are turned off, so neither side of the pair can be counted again.
        objectLeft.collider2D.enabled = false;

        newChecker = Instantiate(checker) as GameObject;
        newChecker.transform.SetParent(canvasLeft.transform, false);
        newChecker.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        newChecker.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(objectLeft.transform.position);
        

        newChecker.SetActive(true);
        newChecker.transform.SetSiblingIndex(0);

        objectRight.collider2D.enabled = false;
    }

    /// <summary>
    /// Moves the shared bingo effect onto the canvas of the tapped side, places it on the object,
    /// and labels it with the active combo multiplier.
    /// </summary>
    private void SetBingo(string result, GameObject item)
    {
        string itemName = item.name;
        Debug.Log(itemName);
        const char delimiter = '_';
        string[] substrings = itemName.Split(delimiter);
        // A third name part other than Right or Left leaves the bingo under its current parent.
        if (substrings[2] == "Right")
        {
            gameController.bingos.bingo.transform.SetParent(canvasRight.transform);
        }
        else if (substrings[2] == "Left")
        {
            gameController.bingos.bingo.transform.SetParent(canvasLeft.transform);
        }
        stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
        // If the bingo state is already playing, it restarts from normalized time 0, so a quick
        // second find replays it from the start.
        if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
        {
            gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
        }

        // Plays the bingo state in every case; from any other state this starts it.
        gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
        // The position is set in world space after reparenting, so the effect lands on the object
        // whichever canvas holds it.
        gameController.bingos.bingo.transform.position = item.transform.position;

        // Flags are checked from 2x upward and the first one set wins; if none is set, the label
        // shows X1.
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
