/*
 * Runs one hidden-object round in which matching left and right copies of the same scene share
 * indexes, and a few items are hidden on one side for the player to find. Start places both
 * cameras, gives every object its translated word and schedules StartGame after the controller's
 * start delay. StartGame runs only when level nine's game counter is 5: it fills the controller's
 * dictionary and item labels, then RemoveFromScreen picks distinct on-screen indexes, hides each
 * one's picture on one side and enables its collider. Update then polls clicks, scores hits on
 * enabled colliders and, once enough are found, saves progress and opens the high-score menu after
 * a delay.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class LevelNineGameFive : MonoBehaviour
{
    /// <summary>
    /// Shared game controller that holds the score text, the dictionary, combo and bingo state,
    /// menus, raycasting and collider enabling used throughout this round.
    /// </summary>
    public GameControllerLevelNine gameController;
    /// <summary>
    /// Index i in this array and in the right-hand array must be the same item, because Start gives
    /// both the same word and RemoveFromScreen and StartGame address both arrays with one index;
    /// Start writes indexes 0 to 44, so each array needs at least 45 entries.
    /// </summary>
    public GameObject[] hiddenObjectsInThisGame_left;
    public GameObject[] hiddenObjectsInThisGame_right;

    /// <summary>
    /// Dictionary keys copied in StartGame; only the first four are read, to label the item slots.
    /// </summary>
    private List<string> keys;
    /// <summary>
    /// Count of objects to find, used for the score text, the selection loops and the win check; it
    /// may not exceed the 6 slots of randomNumber, which RemoveFromScreen fills by index.
    /// </summary>
    public int numberOfObjects = 6;

    /// <summary>
    /// Name returned by the raycast for the latest mouse press.
    /// </summary>
    private string clickedOn;

    /// <summary>
    /// Name and translated word of the last found object, passed to ChangeObjectInList.
    /// </summary>
    private string key;
    private string value;
    private string test;
    /// <summary>
    /// Score added for each object found; Start sets it to 10000.
    /// </summary>
    private int pointsPerObject;

    /// <summary>
    /// Indexes picked by RemoveFromScreen, one per object to find; the Contains checks there read
    /// it to keep the picks distinct.
    /// </summary>
    private int[] randomNumber = new int[6];

    /// <summary>
    /// Bingo animator state, read in SetBingo to decide whether its animation must restart.
    /// </summary>
    private AnimatorStateInfo stateInfo;

    /// <summary>
    /// Template cloned twice per find, once onto each canvas, as a check mark.
    /// </summary>
    public GameObject checker;
    public GameObject canvasLeft;
    public GameObject canvasRight;
    public Camera cameraLeft;
    public Camera cameraRight;

    /// <summary>
    /// Overwritten in Start with a value in [-2.5, 2.5] and used as both cameras' x position.
    /// </summary>
    public float randomCameraPosition;

    // Use this for initialization
    void Start()
    {
        // Clears the click and key/value strings so their first use compares against empty text
        // rather than null.
        clickedOn = key = value = string.Empty;
        pointsPerObject = 10000;

        // Shows the starting progress, for example "0 / 6" with the default count.
        gameController.scoreText.text = "0 / " + numberOfObjects;

        randomCameraPosition = Random.Range(-2.5f, 2.5f);

        //moving cameras for random picture position
        cameraLeft.transform.position = new Vector3(randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
        // Both cameras get the same random x so the two copies of the picture shift together; only
        // the left camera gets the aspect offset below.
        cameraRight.transform.position = new Vector3(randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);

        // Base x from which the aspect-dependent offset is subtracted.
        float moveCameraX = cameraLeft.transform.position.x;

        //moveing cameras for 17" laptop screens (that have that wide aspect) and for some 19" (for 1440x900 res)

        if (Camera.main.aspect > 1.7f)
        {
            Debug.Log("16:9");
            moveCameraX -= 0.075f;
        }
        else if (Camera.main.aspect > 1.6f)
        {
            Debug.Log("15:9");
            moveCameraX -= 0.06f;
        }
        else if (Camera.main.aspect >= 1.6f)
        {
            Debug.Log("16:10");
            moveCameraX -= 0.06f;
        }
        else if (Camera.main.aspect >= 1.5f)
        {
            Debug.Log("3:2");
            moveCameraX -= 0.058f;
        }
        else if (Camera.main.aspect > 1.3f)
        {
            Debug.Log("4:3");
            moveCameraX -= 0.058f;
        }
        else
        {
            Debug.Log("unknown aspect");
            moveCameraX -= 0.058f;
        }
        
        // Example: a 16:9 screen has aspect about 1.78, so if randomCameraPosition is 1.0 the left
        // camera moves to 0.925 while the right camera stays at 1.0.
        Vector3 fixedCameraPosition = new Vector3(moveCameraX, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
        cameraLeft.transform.position = fixedCameraPosition;

        // Each left object gets a word from LanguageManager; the right-hand block repeats the same
        // words at the same indexes, so a pair always shows one label.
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
        
        // Delays StartGame by the controller's start time; the method is looked up by its string
        // name, so renaming it stops the round from starting.
        this.Invoke("StartGame", gameController.startGameTime);
    }

    private void StartGame()
    {
        // This round runs only while level nine's game counter is 5; Win raises it to 6, so
        // StartGame, FindHiddenObjects and Win all stop acting after a win.
        if (GeneralSettings.world2GameNumberInLevel[6] == 5)
        {
            Variables.startGame = true;

            // Turns off every collider on both sides, so clicks score only on objects that
            // RemoveFromScreen later enables; the loop uses the left length for both arrays, so
            // the right array must be at least as long.
            for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
            {
                hiddenObjectsInThisGame_left[i].collider2D.enabled = false;
                hiddenObjectsInThisGame_right[i].collider2D.enabled = false;
            }

            //adding hidden objects and their names for language to list / dictionary
            //add only left hidden object, because button press is checking it
            gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame_left.Length);
            for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
            {
                // Keys are hiddenObjectName values, so two objects with the same name make
                // Dictionary.Add throw and stop the setup here.
                gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
            }

            keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);

            // Fills the four item labels from the first four keys, so at least four objects must
            // be present.
            gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
            gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
            gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
            gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];

            // Called last so the dictionary and labels exist before objects are hidden and their
            // colliders enabled.
            RemoveFromScreen();
        }
    }

    void Update()
    {
        // Variables.startGame is set in StartGame and cleared in Win, so clicks, the win check and
        // the wrong-answer pause run only during play.
        if (Variables.startGame)
        {
            FindHiddenObjects();

            Win();

            //when there is 5 wrong answers game will stop for 5 sec
            gameController.PauseGameOnFiveWrongAnswers();
        }
    }

    /// <summary>
    /// Picks the objects to find, hides each one's picture on one side, and enables its collider
    /// through the controller.
    /// </summary>
    public void RemoveFromScreen()
    {
        // Viewport x values 0 and 1 at the near clip plane give the world x of the left and right
        // edges of the left camera's view; both limits come from cameraLeft.
        Vector3 leftScreenBoundaryWorld = cameraLeft.ViewportToWorldPoint(new Vector3(0, 0, cameraLeft.nearClipPlane));
        Vector3 rightScreenBoundaryWorld = cameraLeft.ViewportToWorldPoint(new Vector3(1, 0, cameraLeft.nearClipPlane));

        for (int i = 0; i < numberOfObjects; i++)
        {
            // The candidate index range covers the whole left array.
            int randomNumber = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);

            while (this.randomNumber.Contains(randomNumber))
            {
                randomNumber = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
            }

            // Keeps drawing distinct indexes until the left object lies strictly inside the view
            // with a 0.2 margin; for example, with edges at -4 and 4 the object's x must be
            // between -3.8 and 3.8. If fewer distinct candidates than numberOfObjects lie in that
            // band, this loop does not end.
            while (!(hiddenObjectsInThisGame_left[randomNumber].transform.position.x > leftScreenBoundaryWorld.x + 0.2f) || 
                !(hiddenObjectsInThisGame_left[randomNumber].transform.position.x < rightScreenBoundaryWorld.x - 0.2f))
            {
                randomNumber = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);

                // Each new draw is checked against earlier picks again, so the on-screen test
                // cannot bring back a duplicate.
                while (this.randomNumber.Contains(randomNumber))
                {
                    randomNumber = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
                }

                Debug.Log(" is outside screen");
            }

            // Stores the pick before the next iteration, so later Contains checks see it.
            this.randomNumber[i] = randomNumber;

            Debug.Log("i: " + i);
//disabling picture of the object randomly (at the moment on right or left, set your chance here (1/2, 1/2 = 50%)
            if (Randomness.RndRange(1, 3) == 1)
            {
                // Hides only the Picture child under AnimationHolder, so the object stays in place
                // with its collider while its image is missing on this side.
                hiddenObjectsInThisGame_left[this.randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            }
            else
            {
                hiddenObjectsInThisGame_right[this.randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            }
        }
        

        for (int i = 0; i < numberOfObjects; i++)
        {
            // Logs the right copy's word, which matches the left copy's because Start assigns both
            // the same word.
            Debug.Log("Object to find is: " + hiddenObjectsInThisGame_right[this.randomNumber[i]].GetComponent<HiddenObject>().translatedWord);
            // Colliders are enabled by hiddenObjectName rather than by reference. This relies on
            // each hiddenObjectName belonging to exactly one object.
            gameController.EnableCollider(hiddenObjectsInThisGame_right[this.randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);
        }
    }

    private void Win()
    {
        // Wins when the controller's found counter reaches the target, for example 6 of 6.
        if (GeneralSettings.world2GameNumberInLevel[6] == 5 && gameController.numberOfHiddenObjects == numberOfObjects)
        {
            // Cleared first so Update stops calling Win; otherwise the counter increment and coin
            // award would repeat every frame while the condition holds.
            Variables.startGame = false;

            this.StartCoroutine(WiatBeforeEnding());

            // Raising the counter to 6 moves level nine to its next game and closes this round's
            // guards.
            GeneralSettings.world2GameNumberInLevel[6]++;

            GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
            GeneralSettings.world2Points[6] += gameController.pointsSum;

            // Stores the new game number, coin total and level points, and Save writes them to
            // disk at once.
            PlayerPrefs.SetInt("levelNineGameNumber", GeneralSettings.world2GameNumberInLevel[6]);
            PlayerPrefs.SetInt("coins", GeneralSettings.coins);
            PlayerPrefs.SetInt("pointsInLevelNine", GeneralSettings.world2Points[6]);

            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// Ends the round after roughly 2.1 seconds: a one-second wait here, then the 1.1 second Invoke
    /// delay.
    /// </summary>
    private IEnumerator WiatBeforeEnding()
    {

        yield return new WaitForSeconds(1.0f);

        // Looked up by string name like StartGame, so a rename breaks the end of the round.
        this.Invoke("CallFinishLevelHolder", 1.1f);
    }

    private void CallFinishLevelHolder()
    {
        // Clears the combo before the high-score menu appears.
        gameController.ResetCombo();
        
        gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
        // RequireReceiver makes Unity log an error if the high-score script has no
        // FinishHolderInHighScoreMenu method.
        gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu", SendMessageOptions.RequireReceiver);
    }

    private void FindHiddenObjects()
    {
        if (GeneralSettings.world2GameNumberInLevel[6] == 5)
        {
            if (Input.GetMouseButtonDown(0))
            {
                // Both clickedOn and result hold the name that RaycastFunct2D returns for the same
                // press position; the branch below runs only when they match.
                clickedOn = gameController.RaycastFunct2D(Input.mousePosition); //get name from item that is touched

                string result = gameController.RaycastFunct2D(Input.mousePosition);

                Debug.Log("result: " + result);

                if (clickedOn.Equals(result))
                {
                    // Pressing empty background counts as a wrong answer; the flag tells the
                    // controller which side was pressed, true for left.
                    if (result.Equals("BackgroundLeft"))
                    {
                        Debug.Log("background: ");
                        gameController.WrongAnswer(true);
                    }
                    else if (result.Equals("BackgroundRight"))
                    {
                        Debug.Log("background: ");
                        gameController.WrongAnswer(false);
                    }
                    else if (result.Equals("Buttons") || result.Equals("BuyCoins") || result.Equals("ButtonPause") || result.Equals("ButtonHint") || result.Equals(string.Empty) || result.Equals("ColliderLeft") || result.Equals("ColliderRight"))
                    {
                        // reikia kad nieko tustusiuoju atveju (language button, hint button ar pan)
                        Debug.Log("other: ");
                        return;
                    }
                    else
                    {
                        // Any name not handled above is taken as a hidden object and looked up
                        // with GameObject.Find, so it must belong to an active object with a 2D
                        // collider or the next line fails.
                        Debug.Log("object: ");

                        GameObject go = GameObject.Find(result);

                        // Only enabled colliders count, which means objects picked by
                        // RemoveFromScreen and not yet found; pressing a disabled one does nothing
                        // and is not a wrong answer.
                        if (go.collider2D.enabled)
                        {
                            // The bingo effect is placed before the counter changes, and the
                            // counter is raised before the score text so the label shows the new
                            // count, for example "3 / 6".
                            SetBingo(result, go);

                            gameController.numberOfHiddenObjects++;

                            gameController.scoreText.text = gameController.numberOfHiddenObjects + " / " + numberOfObjects;

                            gameController.AddScore(pointsPerObject);

                            // Reads the name and word from the pressed object, the same one held
                            // in go, for the controller's item list.
                            key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
                            value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;

                            gameController.ChangeObjectInList(key, value);

                            gameController.FillCombo();

                            gameController.ResetWrongAnswers();

                            gameController.DisableHint();

                            // Marks both copies as found; it also disables both colliders, so the
                            // pair cannot be scored twice.
                            SpawnCheckImage(go);
                        }
                    }
                }
            }

            // Runs every frame during this round, whether or not a press happened, so combo timing
            // keeps advancing.
            gameController.ComboByTime();
        }
    }

    /// <summary>
    /// Places a check mark over both copies of a found pair and disables both their colliders.
    /// </summary>
    public void SpawnCheckImage(GameObject item)
    {
        GameObject go;

        string clickedOnItem = item.name;
        string rightName, leftName;

        char splitter = '_';
        // Object names must have at least three parts separated by underscores, with the side
        // third; for example, "Object_12_Right" gives the partner name "Object_12_Left".
        string[] clickedInfo = clickedOnItem.Split(splitter);

        if (clickedInfo[2] == "Right")
        {
            rightName = item.name;
            // The partner name is rebuilt with the fixed prefix "Object_", so both copies must
            // follow that naming for GameObject.Find to return them.
            leftName = "Object_" + clickedInfo[1] + "_Left";
        }
        else
        {
            rightName = "Object_" + clickedInfo[1] + "_Right";
            leftName = item.name;
        }

        GameObject gameObjectLeft = GameObject.Find(leftName);
        GameObject gameObjectRight = GameObject.Find(rightName);

        go = Instantiate(checker) as GameObject;

        // Passing false keeps the clone's local values, so it is laid out inside the canvas rather
        // than keeping its world position.
        go.transform.SetParent(canvasRight.transform, false);
        go.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);

        // Converts the object's world position into the canvas's local space and uses its x and y
        // as the anchored position, which puts the check over the object.
        go.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(gameObjectRight.transform.position);

        go.SetActive(true);
        // Moving it to the first sibling draws it behind the canvas's other UI children.
        go.transform.SetSiblingIndex(0);

        gameObjectLeft.collider2D.enabled = false;

        // A second clone is made for the left canvas, so each side shows its own check.
        go = Instantiate(checker) as GameObject;

        go.transform.SetParent(canvasLeft.transform, false);
        go.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);

        go.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(gameObjectLeft.transform.position);

        go.SetActive(true);
        go.transform.SetSiblingIndex(0);

        gameObjectRight.collider2D.enabled = false;

    }

    /// <summary>
    /// Moves the shared bingo effect to the pressed object, restarts its animation and shows the
    /// current combo multiplier.
    /// </summary>
    private void SetBingo(string result, GameObject item)
    {
        string itemName = item.name;

        Debug.Log(itemName);

        char splitter = '_';
        string[] splitName = itemName.Split(splitter);

        // The bingo moves to the canvas of the side that was pressed; a third name part other than
        // Right or Left leaves its parent unchanged.
        if (splitName[2] == "Right")
        {
            gameController.bingos.bingo.transform.SetParent(canvasRight.transform);
        }
        else if (splitName[2] == "Left")
        {
            gameController.bingos.bingo.transform.SetParent(canvasLeft.transform);
        }

        stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);

        // If the bingo animation is already playing, it is restarted at normalized time 0 so a
        // quick second find replays it from the beginning.
        if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
        {
            gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
        }

        gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);

        // Set after reparenting, so the bingo ends at the object's world position on either
        // canvas.
        gameController.bingos.bingo.transform.position = item.transform.position;

        // The first true combo flag, checked from 2x up to 6x, decides the label; X1 is shown when
        // none is set.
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
