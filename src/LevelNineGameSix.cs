/*
 * Runs one spot-the-difference round on two mirrored sets of objects, each seen through its own
 * camera and canvas. Start randomises the camera x, applies an aspect-based nudge to the left
 * camera only, and gives each left/right pair the same translated word. After a delay StartGame
 * builds the word dictionary in gameController and calls RemoveFromScreen, which hides one side's
 * picture for several random on-screen pairs and makes them tappable. While the static
 * Variables.startGame flag is true, Update handles clicks, checks for a win and lets
 * gameController pause after wrong answers. Win clears that flag, saves coins, points and progress
 * to PlayerPrefs, then opens the high score menu after a delay.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class LevelNineGameSix : MonoBehaviour {

    /// <summary>
    /// Shared controller that holds the score text, word list, combo state, bingo animation, menus
    /// and the found counter that Win compares against numberOfObjects.
    /// </summary>
    public GameControllerLevelNine gameController;
    /// <summary>
    /// Parallel to the right array: index i here and index i there form one pair and get the same
    /// translated word. Start writes indices 0 to 44, so both arrays need at least 45 entries.
    /// </summary>
    public GameObject[] hiddenObjectsInThisGame_left;
    public GameObject[] hiddenObjectsInThisGame_right;
    /// <summary>
    /// Keys of gameController.hiddenObjectsDictionary, copied in StartGame so the first four can be
    /// shown in the item list.
    /// </summary>
    private List<string> keys;
    private string clickedOn;
    /// <summary>
    /// key and value hold the hiddenObjectName and translatedWord of the last found object, passed
    /// to ChangeObjectInList.
    /// </summary>
    private string key, value, test;
    /// <summary>
    /// Score added for each find; Start sets it to 10000, so the inspector value is not used.
    /// </summary>
    private int pointsPerObject;

    //Check if object is clicked animation
    private AnimatorStateInfo stateInfo;
    /// <summary>
    /// Template that is cloned twice for each find, once onto each canvas, to mark where the pair
    /// is.
    /// </summary>
    public GameObject checker;
    public GameObject canvasLeft, canvasRight;
    public Camera cameraLeft, cameraRight;

    /// <summary>
    /// Random x shared by both cameras, from Random.Range(-2.5f, 2.5f) in Start, so each round
    /// shows a different slice of the scene.
    /// </summary>
    public float randomCameraPosition;

    /// <summary>
    /// Number of pairs to find. RemoveFromScreen writes into randomNumber, which has a fixed length
    /// of 7, so this must not go above 7.
    /// </summary>
    public int numberOfObjects = 7;
    /// <summary>
    /// Indices of the chosen pairs. RemoveFromScreen fills it with -1 first, so Contains does not
    /// mistake an unused slot for index 0.
    /// </summary>
    private int[] randomNumber = new int[7];


	// Use this for initialization
	void Start () {
        // Clears the click and lookup strings so none of them is null before the first click.
        clickedOn = key = value = string.Empty;
        pointsPerObject = 10000;
        // With the default 7 the counter reads "0 / 7"; FindHiddenObjects rewrites it after each
        // find.
        gameController.scoreText.text = "0 / " + numberOfObjects;

        // Both cameras get the same x here; only the left one is shifted further below.
        randomCameraPosition = Random.Range(-2.5f, 2.5f);
        cameraLeft.transform.position = new Vector3(randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
        cameraRight.transform.position = new Vector3(randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);

        // Reads the left camera's new x as the base for the aspect correction, which is written
        // back to the left camera only.
        float cameraX = cameraLeft.transform.position.x;

        // The first matching branch wins. For example 1920x1080 gives about 1.78 and subtracts
        // 0.075, 15:9 (about 1.67) subtracts 0.06, 3:2 (1.5) subtracts 0.058 and 4:3 (about 1.33)
        // subtracts 0.058.
        if (Camera.main.aspect > 1.7f)
        {
            Debug.Log("16:9");
            cameraX -= 0.075f;
        }
        else if (Camera.main.aspect > 1.6f)
        {
            Debug.Log("15:9");
            cameraX -= 0.06f;
        }
        else if (Camera.main.aspect >= 1.6f)
        {
            Debug.Log("16:10");
            cameraX -= 0.06f;
        }
        else if (Camera.main.aspect >= 1.5f)
        {
            Debug.Log("3:2");
            cameraX -= 0.058f;
        }
        else if (Camera.main.aspect > 1.3f)
        {
            Debug.Log("4:3");
            cameraX -= 0.058f;
        }
        else
        {
            Debug.Log("unknown aspect");
            cameraX -= 0.058f;
        }

        // Keeps the left camera's y and z and changes only x, so the right camera stays at
        // randomCameraPosition.
        Vector3 newCameraPosition = new Vector3(cameraX, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
        cameraLeft.transform.position = newCameraPosition;

        //fill Hidden objects in to the list
        hiddenObjectsInThisGame_left[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.pillow;
        // Each index gets the LanguageManager word for its pair, and the right array below repeats
        // the same order so both sides of pair i carry the same word.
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
       
        //right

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
        // Delays the round by gameController.startGameTime seconds; clicks are ignored until
        // StartGame sets Variables.startGame.
        Invoke("StartGame", gameController.startGameTime);
    }


    //In game
    private void StartGame()
    {
        // Runs only when stored progress for this level slot is 6. The same check guards Win and
        // FindHiddenObjects.
        if (GeneralSettings.world2GameNumberInLevel[6] == 6)
        {
            Variables.startGame = true;
            // Turns off every collider on both sides so that only the pairs RemoveFromScreen
            // enables can be found. It indexes the right array by the left array's length, so the
            // right array must be at least as long.
            for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
            {
                hiddenObjectsInThisGame_left[i].collider2D.enabled = false;
                hiddenObjectsInThisGame_right[i].collider2D.enabled = false;
            }

            // Maps hiddenObjectName to translatedWord for every left object. Dictionary.Add throws
            // on a repeated key, so the names must be distinct.
            gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame_left.Length);

            for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
            {
                gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
            }

            // The first four keys fill the four item labels, which are then updated through
            // ChangeObjectInList as objects are found.
            keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);
            gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
            gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
            gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
            gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];
            // Chooses and hides the pairs only after the colliders are disabled, so the
            // EnableCollider calls there are not undone.
            RemoveFromScreen();
        }
    }


    // Update is called once per frame
    void Update() {

        // All three calls run every frame only while the round is active. Win clears the flag,
        // which stops clicks, repeat wins and the wrong-answer pause.
        if (Variables.startGame)
        {
            FindHiddenObjects();
            Win();
            gameController.PauseGameOnFiveWrongAnswers();
        }
	}

    public void RemoveFromScreen() {

        // Viewport points (0,0) and (1,0) on the near clip plane give the left camera's left and
        // right world x edges for the on-screen test.
        Vector3 cameraMinimal = cameraLeft.ViewportToWorldPoint(new Vector3(0, 0, cameraLeft.nearClipPlane));
        Vector3 cameraMaximal = cameraLeft.ViewportToWorldPoint(new Vector3(1, 0, cameraLeft.nearClipPlane));

        for (int i = 0; i < randomNumber.Length; i++)
        {
            randomNumber[i] = -1;
        }

        // Each pass chooses one pair index that is not already in randomNumber. If fewer than
        // numberOfObjects objects lie inside the on-screen band, the loops below keep drawing.
        for (int i = 0; i < numberOfObjects; i++)
        {
            int rndObject = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);

            while (randomNumber.Contains(rndObject))
            {
                rndObject = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
            }

            // Accepts only objects strictly inside the visible width with a 0.2 margin. For
            // example, edges at x = -3 and 3 give the range (-2.8, 2.8). Each redraw also skips
            // indices already chosen.
            while (!(hiddenObjectsInThisGame_left[rndObject].transform.position.x > cameraMinimal.x + 0.2f &&
            hiddenObjectsInThisGame_left[rndObject].transform.position.x < cameraMaximal.x - 0.2f) )
            {
                rndObject = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
                while (randomNumber.Contains(rndObject))
                {
                    rndObject = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
                }
                Debug.Log(" is outside screen");
            }

            //Sestive slucajno dohvatene objekte u niz
            randomNumber[i] = rndObject;

            Debug.Log("i: " + i);
            // Picks at random which side loses its picture. The pair index is the same either way,
            // so the difference can be on the left or the right.
            if (Randomness.RndRange(1, 3) == 1)
            {
                //Skriva lijevu sliku
                hiddenObjectsInThisGame_left[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            }
            else
            {
                //skriva desnu sliku
                hiddenObjectsInThisGame_right[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            }
        }

        //Aktivira se colider na desnoj slici
        for (int i = 0; i < numberOfObjects; i++) {
            Debug.Log("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().translatedWord);
            // The collider is enabled by hiddenObjectName, not by object. Every hiddenObjectName must
            // be distinct, or a different pair could be made tappable.
            gameController.EnableCollider(hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);
        } 
    }


    /// <summary>
    /// Fires once gameController.numberOfHiddenObjects reaches numberOfObjects, for example 7 of 7.
    /// Clearing Variables.startGame right away keeps Update from calling it again, so the coins and
    /// points below are added only once.
    /// </summary>
    private void Win() {
        if (GeneralSettings.world2GameNumberInLevel[6] == 6 && gameController.numberOfHiddenObjects == numberOfObjects)
        {
            Debug.Log("Win");
            Variables.startGame = false;
            StartCoroutine(WiatBeforeEnding());

            GeneralSettings.world2GameNumberInLevel[6] = 6;
            // Adds the end-of-level coins and this round's pointsSum to the level's total. The
            // three PlayerPrefs keys and Save write them so they persist between sessions.
            GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
            GeneralSettings.world2Points[6] += gameController.pointsSum;
            PlayerPrefs.SetInt("levelNineGameNumber", GeneralSettings.world2GameNumberInLevel[6]);
            PlayerPrefs.SetInt("coins", GeneralSettings.coins);
            PlayerPrefs.SetInt("pointsInLevelNine", GeneralSettings.world2Points[6]);

            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// Waits 1 second, then Invoke adds 1.1 seconds more, so the high score menu opens about 2.1
    /// seconds after the win. Both waits use scaled time.
    /// </summary>
    IEnumerator WiatBeforeEnding()
    {
        yield return new WaitForSeconds(1);
        Invoke("CallFinishLevelHolder", 1.1f);
    }

    /// <summary>
    /// Resets the combo before showing the menu. RequireReceiver makes Unity log an error if
    /// highScoreScript has no FinishHolderInHighScoreMenu method.
    /// </summary>
    void CallFinishLevelHolder()
    {
        gameController.ResetCombo();

        gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
        gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu", SendMessageOptions.RequireReceiver);
    }


    /// <summary>
    /// Turns a click into a wrong answer, an ignored click or a find, using the name of the object
    /// the gameController raycast returns. ComboByTime runs at the end of each frame unless the
    /// click hit one of the ignored names.
    /// </summary>
    private void FindHiddenObjects() {

        if (GeneralSettings.world2GameNumberInLevel[6] == 6)
        {
            if (Input.GetMouseButtonDown(0))
            {
                // Both raycasts use the same mouse position in the same frame. result decides
                // every branch below.
                clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
                string result = gameController.RaycastFunct2D(Input.mousePosition);
                Debug.Log("result: " + result);

                if (clickedOn.Equals(result))
                {

                    if (result.Equals("BackgroundLeft") || result.Equals("BackgroundRight"))
                    {
                        Debug.Log("background: " + result);
                        // The boolean tells WrongAnswer which side was clicked: true for the left
                        // background, false for the right.
                        if (result.Equals("BackgroundLeft")) gameController.WrongAnswer(true);
                        else gameController.WrongAnswer(false);
                    }
                    else
                    {
                        // Clicks on UI buttons, on the named colliders or on nothing (empty name)
                        // count as neither right nor wrong. The return also skips ComboByTime for
                        // this frame.
                        if (result.Equals("Buttons") ||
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

                        Debug.Log("object: ");
                        // Looks the object up again by name. Only objects whose collider is still
                        // enabled count, which excludes pairs never chosen and pairs already
                        // found.
                        GameObject item = GameObject.Find(result);

                        if (item.collider2D.enabled == true)
                        {
                            SetBingo(result, item);
                            // Order here: the bingo plays at the object, the counter and score go
                            // up, the item list swaps out the found word, the combo fills, the
                            // wrong-answer streak resets and the hint is disabled.
                            gameController.numberOfHiddenObjects++;
                            gameController.scoreText.text =gameController.numberOfHiddenObjects + " / " + numberOfObjects;
                            gameController.AddScore(pointsPerObject);
                            key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
                            value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;
                            gameController.ChangeObjectInList(key, value);
                            gameController.FillCombo();
                            gameController.ResetWrongAnswers();
                            gameController.DisableHint();

                            // Disables both colliders of the pair, so a second tap on either side
                            // is skipped by the enabled check above and cannot count twice.
                            SpawnCheckImage(item);
                        }
                    }
                }
            }
            gameController.ComboByTime();
        }
    }

    
    /// <summary>
    /// Finds both halves of a pair from the clicked name and puts a checker clone on each canvas at
    /// that half's position. Names must follow Object_&lt;id&gt;_&lt;side&gt;; for example
    /// Object_12_Right gives parts Object, 12, Right and the partner name Object_12_Left.
    /// </summary>
    public  void SpawnCheckImage(GameObject item)
    {
        GameObject checkerObject;

        string itemName = item.name;
        string rightName, leftName;
        
      
        char splitter = '_';
        string[] nameParts = itemName.Split(splitter);

        // Any third part other than "Right" is treated as the left half. A name with fewer than
        // three parts throws here.
        if (nameParts[2] == "Right")
        {
            rightName = item.name;
            leftName = "Object_" + nameParts[1] + "_Left";
        }
        else
        {
            rightName = "Object_" + nameParts[1] + "_Right";
            leftName = item.name;
        }

      
        GameObject itemLeft = GameObject.Find(leftName);
        GameObject itemRight = GameObject.Find(rightName);

        checkerObject = Instantiate(checker) as GameObject;
        checkerObject.transform.SetParent(canvasRight.transform, false);
        checkerObject.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        // InverseTransformPoint turns the object's world position into the canvas's local space,
        // so the checker lands over the object on that canvas.
        checkerObject.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(itemRight.transform.position);
        checkerObject.gameObject.SetActive(true);
        // Sibling index 0 makes the checker the first child, so it is drawn before the canvas's
        // other children.
        checkerObject.transform.SetSiblingIndex(0);
        itemLeft.collider2D.enabled = false;


        checkerObject = Instantiate(checker) as GameObject;
        checkerObject.transform.SetParent(canvasLeft.transform, false);
        checkerObject.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        checkerObject.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(itemLeft.transform.position);
        checkerObject.gameObject.SetActive(true);
        checkerObject.transform.SetSiblingIndex(0);


        itemRight.collider2D.enabled = false;
    }


    /// <summary>
    /// Moves the shared bingo animation to the clicked side's canvas and object, restarts it, and
    /// shows the current combo multiplier.
    /// </summary>
    private void SetBingo(string result, GameObject item) {
        string itemName = item.name;

        Debug.Log(itemName);

        char splitter = '_';
        string[] nameParts = itemName.Split(splitter);

        // A third name part that is neither Right nor Left leaves the bingo under its current
        // parent.
        if (nameParts[2] == "Right")
        {
            gameController.bingos.bingo.transform.SetParent(canvasRight.transform);
        }

        else if (nameParts[2] == "Left")
        {
            gameController.bingos.bingo.transform.SetParent(canvasLeft.transform);
        }

        // Reads layer 0's current state to see if the bingo animation is already playing from an
        // earlier find.
        stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);

        if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
        {
            // Play without a time keeps the current progress when the state is already active, so
            // this restart at normalized time 0 is what replays it for a quick second find.
            gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
        }

        gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
        gameController.bingos.bingo.transform.position = item.transform.position;

        // The first true flag, checked from 2x up to 6x, sets the label. With no combo flag set it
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
