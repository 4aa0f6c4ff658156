/*
 * Runs one round of a two-panel hidden object game in which some object pairs are shown on only
 * one side and the player must click them. Start offsets both cameras by the same random x, nudges
 * the left camera by an offset that depends on the aspect ratio, copies translated words onto all
 * 45 left and right objects and schedules StartGame. StartGame builds the name-to-word dictionary
 * and calls RemoveFromScreen, which picks the targets, hides each one's picture on one side and
 * enables its collider. From then on Update checks clicks, scores and the win state every frame
 * while Variables.startGame is true. On a win it saves progress to PlayerPrefs and opens the high
 * score menu after a delay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TexturePacker;
using System.Linq;

/// <summary>
/// Each object is a pair: the same index in the left and right arrays holds the same item, and the
/// scene names are expected to follow the pattern Object_&lt;id&gt;_Left and
/// Object_&lt;id&gt;_Right, because SpawnCheckImage and SetBingo parse those names.
/// </summary>
public class LevelFiveGameTwo : MonoBehaviour
{
    /// <summary>
    /// Shared controller that owns the score text, combo, hints, wrong-answer count, bingo effect
    /// and the found-object counter that Win compares with numberOfObjects.
    /// </summary>
    public GameControllerLevelFive gameController;


    public GameObject[] hiddenObjectsInThisGame_left;         //contains all folders in scene on left side with all hidden objects
    public GameObject[] hiddenObjectsInThisGame_right;        //contains all folders in scene on right side with all hidden objects

    /// <summary>
    /// Filled in StartGame from the dictionary keys; its first four entries feed the four item
    /// labels.
    /// </summary>
    private List<string> keys;               //words for checker - replaces the key in dictionary

    /// <summary>
    /// Set from the raycast on each click and compared with a second raycast in FindHiddenObjects.
    /// </summary>
    private string clickedOn;
    /// <summary>
    /// key and value are filled on each correct click and passed to ChangeObjectInList.
    /// </summary>
    private string key;
    private string value;
    private string test;
    /// <summary>
    /// Set to 10000 in Start and added once for each found object through AddScore.
    /// </summary>
    private int pointsPerObject;

    /// <summary>
    /// Holds the bingo animator state read in SetBingo so it can test whether the bingo state is
    /// already playing.
    /// </summary>
    private AnimatorStateInfo stateInfo;

    /// <summary>
    /// Template for the tick marks; SpawnCheckImage copies it once per canvas for each found
    /// object.
    /// </summary>
    public GameObject checker;

    /// <summary>
    /// UI parents for the tick marks and the bingo effect; SpawnCheckImage places a copy on each,
    /// and SetBingo moves the bingo onto the side that was clicked.
    /// </summary>
    public GameObject canvasLeft;
    public GameObject canvasRight;

    /// <summary>
    /// Both cameras get the same random x in Start, and only cameraLeft gets the extra
    /// aspect-dependent offset afterwards.
    /// </summary>
    public Camera cameraLeft;
    public Camera cameraRight;
    /// <summary>
    /// Number of targets per round; RemoveFromScreen stores each chosen index in randomNumber,
    /// which has 5 slots, so this must not exceed 5.
    /// </summary>
    public int numberOfObjects = 5;
    /// <summary>
    /// Public, but Start overwrites it with a fresh random value before it is used.
    /// </summary>
    public float randomCameraPosition;


    //for random numbers
    int[] randomNumber = new int[5];

    /// <summary>
    /// Sets up the round, then defers the game itself by gameController.startGameTime seconds
    /// through Invoke.
    /// </summary>
    void Start()
    {

        clickedOn = key = value = string.Empty;
        pointsPerObject = 10000;
        // Shows the found count before any click, for example "0 / 5" with the default
        // numberOfObjects.
        gameController.scoreText.text = "0 / " + numberOfObjects;

        // Unity's float Random.Range returns a value between -2.5 and 2.5; both cameras get the
        // same x, so the two views start out aligned.
        randomCameraPosition = Random.Range(-2.5f, 2.5f);
        #region randomize cameraPosition
        cameraLeft.transform.position = new Vector3(randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
        cameraRight.transform.position = new Vector3(randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);

        // Worked example: with a random x of 1.0 and an aspect of 1.78, the first branch leaves
        // cameraLeft at 0.925 while cameraRight stays at 1.0.
        float xPosition16 = cameraLeft.transform.position.x;
        Vector3 position;

        // The branches are tested top-down and the first match wins, so the "16:10" branch with >=
        // 1.6 is taken only when the aspect is exactly 1.6, because any larger value is caught by
        // the branches above.
        if (Camera.main.aspect > 1.7f)
        {
            Debug.Log("16:9");
            xPosition16 -= 0.075f;
            position = new Vector3(xPosition16, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
            cameraLeft.transform.position = position;

        }
        else if (Camera.main.aspect > 1.6f)
        {
            Debug.Log("15:9");
            xPosition16 -= 0.06f;
            position = new Vector3(xPosition16, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
            cameraLeft.transform.position = position;

        }
        else if (Camera.main.aspect >= 1.6f)
        {
            Debug.Log("16:10");
            xPosition16 -= 0.06f;
            position = new Vector3(xPosition16, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
            cameraLeft.transform.position = position;

        }
        else if (Camera.main.aspect >= 1.5f)
        {
            Debug.Log("3:2");
            xPosition16 -= 0.058f;
            position = new Vector3(xPosition16, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
            cameraLeft.transform.position = position;

        }
        else if (Camera.main.aspect > 1.3f)
        {
            Debug.Log("4:3");
            xPosition16 -= 0.058f;
            position = new Vector3(xPosition16, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
            cameraLeft.transform.position = position;

        }
        else
        {
            Debug.Log("unknown aspect");
            xPosition16 -= 0.058f;
            position = new Vector3(xPosition16, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
            cameraLeft.transform.position = position;
        }
        #endregion


        #region translated words on hidden object scripts
        // Both arrays need at least 45 entries, and index i on the left must hold the same item as
        // index i on the right, because later code uses one index for both sides.
        hiddenObjectsInThisGame_left[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.dog;

        hiddenObjectsInThisGame_left[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.barbell;

        hiddenObjectsInThisGame_left[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.handbag;

        hiddenObjectsInThisGame_left[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.globe;

        hiddenObjectsInThisGame_left[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.bottle;

        hiddenObjectsInThisGame_left[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.stool;

        hiddenObjectsInThisGame_left[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.africanDrum;

        hiddenObjectsInThisGame_left[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.pillow;

        hiddenObjectsInThisGame_left[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.panFlute;

        hiddenObjectsInThisGame_left[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.beer;

        hiddenObjectsInThisGame_left[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.waterJug;

        hiddenObjectsInThisGame_left[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.kettle;

        hiddenObjectsInThisGame_left[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.catStatue;

        hiddenObjectsInThisGame_left[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.horseSpringRider;

        hiddenObjectsInThisGame_left[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.football;

        hiddenObjectsInThisGame_left[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.womansShoe;

        hiddenObjectsInThisGame_left[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.candlestick;

        hiddenObjectsInThisGame_left[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.rubberDuck;

        hiddenObjectsInThisGame_left[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.fin;

        hiddenObjectsInThisGame_left[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.snailStatue;

        hiddenObjectsInThisGame_left[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.baseballGlove;

        hiddenObjectsInThisGame_left[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.dartBoard;

        hiddenObjectsInThisGame_left[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.flag;

        hiddenObjectsInThisGame_left[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.apple;

        hiddenObjectsInThisGame_left[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.orange;

        hiddenObjectsInThisGame_left[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.cheeseburger;

        hiddenObjectsInThisGame_left[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.amphora;

        hiddenObjectsInThisGame_left[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenZebra;

        hiddenObjectsInThisGame_left[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.whiteVase;

        hiddenObjectsInThisGame_left[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.plushElephant;

        hiddenObjectsInThisGame_left[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.tableTennisRacket;

        hiddenObjectsInThisGame_left[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.roosterStatue;

        hiddenObjectsInThisGame_left[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.signalLight;

        hiddenObjectsInThisGame_left[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.rabbitStatue;

        hiddenObjectsInThisGame_left[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.bowlingPin;

        hiddenObjectsInThisGame_left[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.ewer;

        hiddenObjectsInThisGame_left[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.button;

        hiddenObjectsInThisGame_left[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.whiteTeddyBear;

        hiddenObjectsInThisGame_left[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.cd;

        hiddenObjectsInThisGame_left[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.bell;

        hiddenObjectsInThisGame_left[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.wings;

        hiddenObjectsInThisGame_left[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenCheetah;

        hiddenObjectsInThisGame_left[42].GetComponent<HiddenObject>().translatedWord = LanguageManager.birdStatue;

        hiddenObjectsInThisGame_left[43].GetComponent<HiddenObject>().translatedWord = LanguageManager.grandfathersCap;

        hiddenObjectsInThisGame_left[44].GetComponent<HiddenObject>().translatedWord = LanguageManager.ant;







        hiddenObjectsInThisGame_right[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.dog;

        hiddenObjectsInThisGame_right[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.barbell;

        hiddenObjectsInThisGame_right[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.handbag;

        hiddenObjectsInThisGame_right[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.globe;

        hiddenObjectsInThisGame_right[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.bottle;

        hiddenObjectsInThisGame_right[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.stool;

        hiddenObjectsInThisGame_right[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.africanDrum;

        hiddenObjectsInThisGame_right[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.pillow;

        hiddenObjectsInThisGame_right[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.panFlute;

        hiddenObjectsInThisGame_right[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.beer;

        hiddenObjectsInThisGame_right[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.waterJug;

        hiddenObjectsInThisGame_right[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.kettle;

        hiddenObjectsInThisGame_right[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.catStatue;

        hiddenObjectsInThisGame_right[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.horseSpringRider;

        hiddenObjectsInThisGame_right[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.football;

        hiddenObjectsInThisGame_right[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.womansShoe;

        hiddenObjectsInThisGame_right[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.candlestick;

        hiddenObjectsInThisGame_right[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.rubberDuck;

        hiddenObjectsInThisGame_right[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.fin;

        hiddenObjectsInThisGame_right[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.snailStatue;

        hiddenObjectsInThisGame_right[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.baseballGlove;

        hiddenObjectsInThisGame_right[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.dartBoard;

        hiddenObjectsInThisGame_right[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.flag;

        hiddenObjectsInThisGame_right[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.apple;

        hiddenObjectsInThisGame_right[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.orange;

        hiddenObjectsInThisGame_right[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.cheeseburger;

        hiddenObjectsInThisGame_right[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.amphora;

        hiddenObjectsInThisGame_right[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenZebra;

        hiddenObjectsInThisGame_right[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.whiteVase;

        hiddenObjectsInThisGame_right[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.plushElephant;

        hiddenObjectsInThisGame_right[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.tableTennisRacket;

        hiddenObjectsInThisGame_right[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.roosterStatue;

        hiddenObjectsInThisGame_right[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.signalLight;

        hiddenObjectsInThisGame_right[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.rabbitStatue;

        hiddenObjectsInThisGame_right[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.bowlingPin;

        hiddenObjectsInThisGame_right[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.ewer;

        hiddenObjectsInThisGame_right[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.button;

        hiddenObjectsInThisGame_right[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.whiteTeddyBear;

        hiddenObjectsInThisGame_right[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.cd;

        hiddenObjectsInThisGame_right[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.bell;

        hiddenObjectsInThisGame_right[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.wings;

        hiddenObjectsInThisGame_right[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenCheetah;

        hiddenObjectsInThisGame_right[42].GetComponent<HiddenObject>().translatedWord = LanguageManager.birdStatue;

        hiddenObjectsInThisGame_right[43].GetComponent<HiddenObject>().translatedWord = LanguageManager.grandfathersCap;

        hiddenObjectsInThisGame_right[44].GetComponent<HiddenObject>().translatedWord = LanguageManager.ant;
        #endregion

        // Invoke looks the method up by its string name, so renaming StartGame without updating
        // this string stops the game from starting and gives no compile error.
        Invoke("StartGame", gameController.startGameTime);
    }

    /// <summary>
    /// Does nothing unless the stored game counter at index 7 equals 2; Win increments that
    /// counter, so after a win this script's checks stop running.
    /// </summary>
    private void StartGame()
    {
        Debug.Log("game number in lvl: " + GeneralSettings.gameNumberInLevel[7]);
        if (GeneralSettings.gameNumberInLevel[7] == 2)
        {
            Variables.startGame = true;
            // The loop bound is the left array's length, so the right array must be at least as
            // long, or indexing it throws.
            for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
            {
                // Every collider is switched off first, so only the ones RemoveFromScreen enables
                // later can register as targets.
                hiddenObjectsInThisGame_left[i].collider2D.enabled = false;
                hiddenObjectsInThisGame_right[i].collider2D.enabled = false;
            }

            #region generate dictionary
            // Keys are the left objects' hiddenObjectName values; Dictionary.Add throws on a
            // duplicate key, so every name must be unique.
            gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame_left.Length);

            for (int m = 0; m < hiddenObjectsInThisGame_left.Length; m++)
            {
                gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame_left[m].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame_left[m].GetComponent<HiddenObject>().translatedWord);

            }

            // The copy must hold at least four keys, because the next four lines read indices 0 to
            // 3.
            keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);


            gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
            gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
            gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
            gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];

            #endregion

            // Runs after the collider loop above, so the EnableCollider calls it makes are not
            // undone by that loop.
            RemoveFromScreen();
        }
    }


    // Update is called once per frame
    void Update()
    {

        // Variables.startGame is set in StartGame and cleared in Win, so these per-frame checks
        // run only during an active round.
        if (Variables.startGame)
        {
            FindHiddenObjects();
            Win();
            gameController.PauseGameOnFiveWrongAnswers();
        }
    }


    public void RemoveFromScreen()
    {
        // Viewport x 0 and 1 mark the left and right edges of cameraLeft's view in world space;
        // only their x values are used, so y = 0 does not matter.
        Vector3 screenLeftSide = cameraLeft.ViewportToWorldPoint(new Vector3(0, 0, cameraLeft.nearClipPlane));
        Vector3 screenRightSide = cameraLeft.ViewportToWorldPoint(new Vector3(1, 0, cameraLeft.nearClipPlane));



        #region removing objects from screen
        // Each pass chooses one target index, stores it and hides the picture of that pair on one
        // side.
        for (int i = 0; i < numberOfObjects; i++)
        {


            int number = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);

            // Redraws while the index is already in randomNumber, so the same pair is not picked
            // twice in one round.
            while (System.Array.IndexOf(randomNumber, number) > -1)
            {
                number = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
            }

            // Accepts only a left object whose x lies strictly inside the view with a 0.2 margin;
            // for example, with edges at -3 and 3 the x must fall between -2.8 and 2.8. Each
            // redraw repeats the uniqueness check, so the loop needs enough unused objects inside
            // that range to finish.
            while (!(hiddenObjectsInThisGame_left[number].transform.position.x > screenLeftSide.x + 0.2f && hiddenObjectsInThisGame_left[number].transform.position.x < screenRightSide.x - 0.2f))
            {
                number = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
                while (System.Array.IndexOf(randomNumber, number) > -1)
                {
                    number = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
                }

                Debug.Log(" is outside screen");
            }

            // Stores the index for the collider loop below; with 5 slots, a numberOfObjects above
            // 5 throws here.
            randomNumber[i] = number;
            Debug.Log("i: " + i);
            // Randomly picks the side where the picture is hidden; the other side keeps it, which
            // makes the pair differ between the two panels.
            if (Randomness.RndRange(1, 3) == 1)
            {
                hiddenObjectsInThisGame_left[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            }
            else
            {
                hiddenObjectsInThisGame_right[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            }
        }
        #endregion


        #region spawning colliders left and right
        // Second pass over the same stored indices, so every target with a hidden picture gets its
        // collider enabled by name.
        for (int i = 0; i < numberOfObjects; i++)
        {
            Debug.Log("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().translatedWord);
            // Targets are enabled by hiddenObjectName, so every hiddenObjectName must be distinct or
            // the wrong object could be enabled.
            gameController.EnableCollider(hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);
        }
        #endregion

    }


    /// <summary>
    /// Called every frame from Update; it fires once, when the found counter reaches
    /// numberOfObjects during game 2.
    /// </summary>
    private void Win()
    {
        if (GeneralSettings.gameNumberInLevel[7] == 2 && gameController.numberOfHiddenObjects == numberOfObjects)
        {
            // Clearing startGame stops Update from calling this again, and the counter increment
            // below makes the checks against 2 fail.
            Variables.startGame = false;

            // The coroutine only delays the menu; the saving below runs immediately in this same
            // frame.
            StartCoroutine(WiatBeforeEnding());


            //game over stuff
            GeneralSettings.gameNumberInLevel[7]++;
            // Coins get a fixed end-of-level bonus, and the round's pointsSum is added to the
            // points total at index 7.
            GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
            GeneralSettings.points[7] += gameController.pointsSum;
            // Writes the new game number, coins and points to PlayerPrefs, then Save flushes them
            // to storage.
            PlayerPrefs.SetInt("levelFiveGameNumber", GeneralSettings.gameNumberInLevel[7]);
            PlayerPrefs.SetInt("coins", GeneralSettings.coins);
            PlayerPrefs.SetInt("pointsInLevelFive", GeneralSettings.points[7]);
            PlayerPrefs.Save();
        }

    }


    /// <summary>
    /// Waits one second, then schedules CallFinishLevelHolder 1.1 seconds later, so the menu opens
    /// about 2.1 seconds after the win.
    /// </summary>
    private IEnumerator WiatBeforeEnding()
    {
        yield return new WaitForSeconds(1);
        // Another call by string name; it must match the method name exactly.
        Invoke("CallFinishLevelHolder", 1.1f);
    }


    private void CallFinishLevelHolder()
    {
        // Resets the combo before the high score menu is shown.
        gameController.ResetCombo();
        gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
        // RequireReceiver makes Unity log an error if no component on highScoreScript has a method
        // called FinishHolderInHighScoreMenu.
        gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu", SendMessageOptions.RequireReceiver);
    }

    /// <summary>
    ///  Using raycast function to find the objects and mark them as found
    ///  
    ///  input: none
    ///  actions: checks if correct object is clicked
    ///           marks the object on both sides of the screen
    ///           adds to the sum of found objects
    ///           displays the sum
    ///  
    /// </summary>
    private void FindHiddenObjects()
    {
        // Runs only in game 2, the same check used by StartGame and Win.
        if (GeneralSettings.gameNumberInLevel[7] == 2)
        {
            // GetMouseButtonDown(0) is true only in the frame the primary button is pressed, so
            // holding the button scores once.
            if (Input.GetMouseButtonDown(0))
            {
                // The raycast runs twice with the same mouse position, and the click is processed
                // only when both names match.
                clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
                string result = gameController.RaycastFunct2D(Input.mousePosition);
                Debug.Log("result: " + result);
                if (clickedOn.Equals(result))
                {

                    // A click on either background counts as a wrong answer; the flag passed is
                    // true for the left background and false for the right one.
                    if (result.Equals("BackgroundLeft") || result.Equals("BackgroundRight"))
                    {
                        Debug.Log("background: ");
                        if (result.Equals("BackgroundLeft"))
                        {
                            gameController.WrongAnswer(true);
                        }
                        else
                        {
                            gameController.WrongAnswer(false);
                        }
                    }
                    else
                    {

                        // Buttons, the side colliders and an empty name are ignored; the return
                        // also skips ComboByTime at the end of the method for this frame.
                        if (result.Equals("Buttons") || result.Equals("BuyCoins") || result.Equals("ButtonPause") || result.Equals("ButtonHint") || result.Equals(string.Empty) || result.Equals("ColliderLeft") || result.Equals("ColliderRight"))
                        {
                            Debug.Log("other: ");
                            return;
                        }
                        else
                        {
                            Debug.Log("object: ");
                            // GameObject.Find returns only the first active object with this name,
                            // so scene names must be unique.
                            GameObject foundObject = GameObject.Find(result);
                            // An enabled collider means this target has not been found yet;
                            // SpawnCheckImage then disables the colliders on both sides, so
                            // clicking the same object again does not score twice.
                            if (foundObject.collider2D.enabled)
                            {

                                Debug.Log("spawning check");

                                // The bingo is placed and its multiplier text set before the
                                // counter and score change below.
                                SetBingo(result, foundObject);

                                #region incrementing sum of found objects
                                gameController.numberOfHiddenObjects++;
                                // Shows progress such as "3 / 5"; Win compares this same counter
                                // with numberOfObjects in the same frame.
                                gameController.scoreText.text = gameController.numberOfHiddenObjects + " / " + numberOfObjects;
                                #endregion

                                #region adding score
                                // Passes the fixed 10000 per object; how any combo multiplier
                                // applies is decided inside AddScore.
                                gameController.AddScore(pointsPerObject);

                                // Looks the object up by name again to read its name and word for
                                // ChangeObjectInList.
                                key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
                                value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;
                                gameController.ChangeObjectInList(key, value);
                                #endregion

                                //starting combo
                                gameController.FillCombo();

                                // Resets the count that PauseGameOnFiveWrongAnswers checks, then
                                // turns off any active hint.
                                gameController.ResetWrongAnswers();

                                gameController.DisableHint();

                                //spawn checker image and disable collider
                                SpawnCheckImage(foundObject);
                            }
                        }
                    }
                }
            }

            // Runs every frame of game 2, whether or not a click happened, except in frames that
            // ended at the early return above.
            gameController.ComboByTime();
        }
    }

    /// <summary>
    /// Splits the clicked object's name on '_' and reads the side at index 2 and the id at index 1;
    /// for example, "Object_12_Left" gives firstObjectName "Object_12_Right" and secondObjectName
    /// "Object_12_Left". firstObject is always the right copy and secondObject the left copy,
    /// whichever side was clicked. A name with fewer than three parts throws when index 2 is read.
    /// </summary>
    public void SpawnCheckImage(GameObject item)
    {
        GameObject checker;

        string objectName = item.name;
        string firstObjectName;
        string secondObjectName;

        char nameToSplitOn = '_';
        string[] values;
        values = objectName.Split(nameToSplitOn);

        if (values[2] == "Right")
        {
            firstObjectName = item.name;
            secondObjectName = "Object_" + values[1] + "_Left";
        }
        else
        {
            firstObjectName = "Object_" + values[1] + "_Right";
            secondObjectName = item.name;
        }

        GameObject secondObject = GameObject.Find(secondObjectName);
        GameObject firstObject = GameObject.Find(firstObjectName);

        // The local checker hides the field; this.checker is the template being copied.
        checker = Instantiate(this.checker) as GameObject;

        //right
        checker.transform.SetParent(canvasRight.transform, false);
        checker.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        // InverseTransformPoint turns the right object's world position into canvasRight's local
        // space, so the tick sits over that object.
        checker.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(firstObject.transform.position);
        // SetActive(true) turns the copy on even if the template is inactive; SetSiblingIndex(0)
        // makes it the canvas's first child, so it is drawn beneath the other UI children.
        checker.SetActive(true);
        checker.transform.SetSiblingIndex(0);
        // Together with the matching line in the left block, this turns off the colliders on both
        // objects of the pair.
        secondObject.collider2D.enabled = false;

        //left
        checker = Instantiate(this.checker) as GameObject;
        // The left block mirrors the right one: the second copy goes on canvasLeft at the left
        // object's position.
        checker.transform.SetParent(canvasLeft.transform, false);
        checker.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        checker.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(secondObject.transform.position);
        checker.SetActive(true);
        checker.transform.SetSiblingIndex(0);
        firstObject.collider2D.enabled = false;
    }

    /// <summary>
    /// Moves the single shared bingo object onto the clicked side's canvas, restarts its animation
    /// at the clicked object and shows the current combo multiplier.
    /// </summary>
    private void SetBingo(string result, GameObject item)
    {
        string objectName = item.name;
        Debug.Log(objectName);
        char nameToSplitOn = '_';
        string[] values;
        values = objectName.Split(nameToSplitOn);

        // If the side part is neither "Right" nor "Left", the bingo keeps its current parent but
        // is still moved and played.
        if (values[2] == "Right")
        {
            gameController.bingos.bingo.transform.SetParent(canvasRight.transform);
        }
        else if (values[2] == "Left")
        {
            gameController.bingos.bingo.transform.SetParent(canvasLeft.transform);
        }

        //bingo animation and position of bingo
        stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);

        // If we are in the state, this will immediately jump back to the beginning.
        if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
        {
            // The state will be played from the beginning.
            gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
        }
        // Overriding transitions or changing clips doesn't immediately jump back to the beginning of the state, so we play the state again.
        gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
        // The world position is set after parenting, so the bingo sits on the clicked object
        // whichever canvas it is under.
        gameController.bingos.bingo.transform.position = item.transform.position;

        // The flags are checked from 2x up to 6x and the first true one sets the text; when none
        // is set, it shows "X1".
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
