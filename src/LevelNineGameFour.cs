/*
 * Runs a two-picture spot-the-difference round: the player sees matching left and right scenes and
 * must click the objects whose picture is hidden on one side. Start sets both cameras to a shared
 * random X, shifts the left one a little by screen aspect, gives every object its translated word,
 * and schedules StartGame. StartGame turns off all colliders, fills the controller's name-to-word
 * dictionary and item labels, and calls RemoveFromScreen to choose the targets and turn their
 * colliders back on. While Variables.startGame is set, Update handles clicks through
 * FindHiddenObjects and checks Win, which saves progress and opens the high-score menu after a
 * delay. StartGame, Win and FindHiddenObjects act only while
 * GeneralSettings.world2GameNumberInLevel[6] equals 4.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class LevelNineGameFour : MonoBehaviour
{
    /// <summary>
    /// Shared level controller that holds the score text, the found count, the hidden-object
    /// dictionary, combo, hint and bingo state; this class reads and updates it for every click.
    /// </summary>
    public GameControllerLevelNine gameController;

    /// <summary>
    /// Left and right copies of the same scene objects, matched by index. Start writes indexes 0 to
    /// 44, so each array needs at least 45 entries, and StartGame loops by the left length while
    /// also indexing the right array, so the right array must be at least as long.
    /// </summary>
    public GameObject[] hiddenObjectsInThisGame_left;
    public GameObject[] hiddenObjectsInThisGame_right;

    /// <summary>
    /// Number of targets in a round: how many indexes RemoveFromScreen picks, the total shown as
    /// "found / total", and the count Win waits for. It must not exceed the six slots of
    /// randomNumber.
    /// </summary>
    public int numberOfObjects = 6;

    /// <summary>
    /// Indexes chosen by RemoveFromScreen, one per target; Contains on it keeps picks distinct, and
    /// the second loop there reads it to enable the chosen colliders.
    /// </summary>
    private int[] randomNumber = new int[6];

    /// <summary>
    /// Keys of the controller's dictionary copied in enumeration order, so the first four can be
    /// shown by position.
    /// </summary>
    private List<string> keys;

    /// <summary>
    /// Raycast result of the latest click, compared with a second raycast before anything is acted
    /// on.
    /// </summary>
    private string clickedOn;
    /// <summary>
    /// key and value hold the hidden-object name and translated word of the last found object,
    /// passed on to ChangeObjectInList.
    /// </summary>
    private string key;
    private string value;
    private string test;
    /// <summary>
    /// Score passed to AddScore for each found object; set in Start.
    /// </summary>
    private int pointsPerObject;
    /// <summary>
    /// Cached state of the bingo animator's base layer, used to tell whether the bingo animation is
    /// already playing.
    /// </summary>
    private AnimatorStateInfo stateInfo;

    /// <summary>
    /// Template for the check mark; SpawnCheckImage clones it once per side.
    /// </summary>
    public GameObject checker;
    /// <summary>
    /// Canvases over each scene; check marks and the bingo popup are parented to the one for the
    /// clicked side.
    /// </summary>
    public GameObject canvasLeft;
    public GameObject canvasRight;

    public Camera cameraLeft;
    public Camera cameraRight;

    /// <summary>
    /// Shared X for both cameras, drawn once per round in Start between -2.5 and 2.5, so each round
    /// frames the scene at a different horizontal offset.
    /// </summary>
    public float randomCameraPosition;

    // Use this for initialization
    void Start()
    {
        clickedOn = key = value = string.Empty;
        pointsPerObject = 10000;

        gameController.scoreText.text = "0 / " + numberOfObjects;

        randomCameraPosition = Random.Range(-2.5f, 2.5f);

        // Both cameras take the same X first so the two views start aligned; only the left one is
        // adjusted below.
        cameraLeft.transform.position = new Vector3(randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
        cameraRight.transform.position = new Vector3(randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);

        //moving the camera for screen aspect
        float tempCameraX = cameraLeft.transform.position.x;

        // Trace: 16:9 is about 1.78 and moves the left camera 0.075 left; 15:9 is about 1.67 and
        // takes 0.06; 16:10 is exactly 1.6, fails the strict test and lands in the >= 1.6 branch
        // with 0.06; 3:2 at 1.5, 4:3 at about 1.33 and anything lower take 0.058. Example: shared
        // X 1.0 on 16:9 puts the left camera at 0.925 and the right at 1.0.
        if (Camera.main.aspect > (1.7f))
        {
            Debug.Log("16:9");
            tempCameraX -= 0.075f;
        }
        else if (Camera.main.aspect > (1.6f))
        {
            Debug.Log("15:9");
            tempCameraX -= 0.06f;
        }
        else if (Camera.main.aspect >= (1.6f))
        {
            Debug.Log("16:10");
            tempCameraX -= 0.06f;
        }
        else if (Camera.main.aspect >= (1.5f))
        {
            Debug.Log("3:2");
            tempCameraX -= 0.058f;
        }
        else if (Camera.main.aspect > (1.3f))
        {
            Debug.Log("4:3");
            tempCameraX -= 0.058f;
        }
        else
        {
            Debug.Log("unknown aspect");
            tempCameraX -= 0.058f;
        }

        // Only the left camera gets the adjusted X; its y and z are kept.
        Vector3 tempCameraPosition = new Vector3(tempCameraX, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
        cameraLeft.transform.position = tempCameraPosition;
        //moving the camera for screen aspect - END

        hiddenObjectsInThisGame_left[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.pillow;
        // Each index, from 0 to 44, gets the LanguageManager word of one item; the right side
        // below repeats the same list in the same order, which lets RemoveFromScreen pick one
        // index and hide either copy.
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

        // Invoke finds StartGame by its name string, so renaming that method stops the round from
        // starting.
        Invoke("StartGame", gameController.startGameTime);
    }

    /// <summary>
    /// Builds the round: runs only if this is the current game of the level, then prepares
    /// colliders, dictionary and labels before RemoveFromScreen picks targets.
    /// </summary>
    private void StartGame()
    {
        if (GeneralSettings.world2GameNumberInLevel[6] == 4)
        {
            // Lets Update begin calling FindHiddenObjects and Win from the next frame.
            Variables.startGame = true;

            // Every object starts unclickable; RemoveFromScreen turns on only the targets'
            // colliders, and FindHiddenObjects treats an enabled collider as the sign of an
            // unfound target.
            for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
            {
                hiddenObjectsInThisGame_left[i].collider2D.enabled = false;
                hiddenObjectsInThisGame_right[i].collider2D.enabled = false;
            }

            // Replaced each round, keyed by hiddenObjectName from the left side only; Add throws
            // if two objects share a name, so those names must be unique.
            gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame_left.Length);

            for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
            {
                gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().hiddenObjectName,
                    hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
            }

            keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);
            
            // The four item labels show the words of the first four keys, so the dictionary needs
            // at least four entries.
            gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
            gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
            gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
            gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];
            
            RemoveFromScreen();
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Nothing runs until StartGame sets the flag, and Win clears it, which stops all click
        // handling after a round ends.
        if (Variables.startGame)
        {
            FindHiddenObjects();
            Win();
            // Called every frame after Win, so the wrong-answer check sees the counts left by this
            // frame's click.
            gameController.PauseGameOnFiveWrongAnswers();
        }
    }

    /// <summary>
    /// Picks numberOfObjects distinct indexes whose left object lies inside the left camera's view,
    /// hides each one's picture on a random side, then enables the chosen colliders.
    /// </summary>
    public void RemoveFromScreen()
    {
        // Both edges come from the left camera at viewport y 0; only their x is used, with 0
        // giving the left edge and 1 the right edge in world units.
        Vector3 edgeOfScreenLeft = cameraLeft.ViewportToWorldPoint(new Vector3(0, 0, cameraLeft.nearClipPlane));
        Vector3 edgeOfScreenRight = cameraLeft.ViewportToWorldPoint(new Vector3(1, 0, cameraLeft.nearClipPlane));

        for (int i = 0; i < numberOfObjects; i++)
        {
            int rndNumber = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);

            // Redraws until the index is not already chosen.
            while (randomNumber.Contains(rndNumber))
            {
                rndNumber = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
            }

            // Rejects objects within 0.2 world units of either edge or outside them, so targets
            // are not cut off; with edges at -5 and 5 only x strictly between -4.8 and 4.8 passes.
            // Each redraw again skips chosen indexes, and the outer test rechecks the new pick.
            // The scene needs at least numberOfObjects objects inside that band, or this loop has
            // no exit.
            while (!(hiddenObjectsInThisGame_left[rndNumber].transform.position.x > (edgeOfScreenLeft.x + 0.2f) &&
                hiddenObjectsInThisGame_left[rndNumber].transform.position.x < (edgeOfScreenRight.x - 0.2f)))
            {
                rndNumber = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);

                while (randomNumber.Contains(rndNumber))
                {
                    rndNumber = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
                }

                Debug.Log(" is outside screen");
            }

            randomNumber[i] = rndNumber;

            Debug.Log("i: " + i);

            // A 1 hides the left copy's picture, anything else the right copy's; the missing
            // picture is the difference to spot, while the object itself and its collider stay.
            if (Randomness.RndRange(1, 3) == 1)
            {
                hiddenObjectsInThisGame_left[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            }
            else
            {
                hiddenObjectsInThisGame_right[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            }
        }

        // Runs after all picks are made, so only the chosen objects get their colliders back. The
        // name is read from the right array, and both sides carry the same name per index.
        for (int i = 0; i < numberOfObjects; i++)
        {
            Debug.Log("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().translatedWord);
            gameController.EnableCollider(hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);
        }
    }

    /// <summary>
    /// Ends the round once every target is found, then saves progress; runs each frame while the
    /// game is on.
    /// </summary>
    private void Win()
    {
        if (GeneralSettings.world2GameNumberInLevel[6] == 4)
        {
            // numberOfHiddenObjects grows only in FindHiddenObjects when an enabled target is
            // clicked, so equality means all targets are found.
            if (gameController.numberOfHiddenObjects == numberOfObjects)
            {
                // Cleared first so Update stops calling this class's per-frame methods.
                Variables.startGame = false;
                StartCoroutine(WiatBeforeEnding());
                // Moving to the next game of the level makes every == 4 check false, so this block
                // runs once.
                GeneralSettings.world2GameNumberInLevel[6]++;
                GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
                GeneralSettings.world2Points[6] += gameController.pointsSum;

                // Stores the new game number, coin total and level points under fixed keys; Save
                // writes them out so progress survives quitting.
                PlayerPrefs.SetInt("levelNineGameNumber", GeneralSettings.world2GameNumberInLevel[6]);
                PlayerPrefs.SetInt("coins", GeneralSettings.coins);
                PlayerPrefs.SetInt("pointsInLevelNine", GeneralSettings.world2Points[6]);
                PlayerPrefs.Save();
            }
        }
    }

    /// <summary>
    /// Waits 1 second, then Invoke adds 1.1 more, so the menu opens about 2.1 seconds after the
    /// win; both use scaled time, so a timeScale of 0 holds it back.
    /// </summary>
    IEnumerator WiatBeforeEnding()
    {
        yield return new WaitForSeconds(1.0f);
        Invoke("CallFinishLevelHolder", 1.1f);
    }

    private void CallFinishLevelHolder()
    {
        gameController.ResetCombo();
        gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
        // SendMessage calls FinishHolderInHighScoreMenu on every component of that script's
        // GameObject; with default options Unity logs an error if none has it.
        gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
    }

    /// <summary>
    /// Handles one left click per frame: misses on a background count as wrong answers, UI hits are
    /// ignored, and an enabled target is scored and marked on both sides.
    /// </summary>
    private void FindHiddenObjects()
    {
        if (GeneralSettings.world2GameNumberInLevel[6] == 4)
        {
            if (Input.GetMouseButtonDown(0))
            {
                // Both raycasts use the same position, and the click is acted on only when they
                // agree.
                clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
                string result = gameController.RaycastFunct2D(Input.mousePosition);

                Debug.Log("result: " + result);

                if (clickedOn.Equals(result))
                {
                    // The flag passed to WrongAnswer is true for the left background and false for
                    // the right.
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
                    else if (result.Equals("Buttons") ||
                        result.Equals("BuyCoins") ||
                        result.Equals("ButtonPause") ||
                        result.Equals("ButtonHint") ||
                        result.Equals(string.Empty) ||
                        result.Equals("ColliderLeft") ||
                        result.Equals("ColliderRight"))
                    {
                        // UI, empty results and the side colliders are ignored; this return also
                        // skips ComboByTime for this frame.
                        Debug.Log("other: ");
                        return;
                    }
                    else
                    {
                        Debug.Log("object: ");

                        // Find returns an active object with this exact name, so clickable object
                        // names must be unique in the scene.
                        GameObject foundObject = GameObject.Find(result);

                        // An enabled collider marks an unfound target; hits on disabled ones do
                        // nothing.
                        if (foundObject.collider2D.enabled)
                        {
                            SetBingo(result, foundObject);
                            // Example: the second find with six targets shows "2 / 6".
                            gameController.numberOfHiddenObjects++;
                            gameController.scoreText.text = gameController.numberOfHiddenObjects +
                                " / " + numberOfObjects;

                            gameController.AddScore(pointsPerObject);

                            // The object is looked up again by name to read its name and word for
                            // the list update.
                            key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
                            value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;

                            gameController.ChangeObjectInList(key, value);

                            gameController.FillCombo();
                            gameController.ResetWrongAnswers();

                            gameController.DisableHint();

                            // SpawnCheckImage also disables both copies' colliders, so the same
                            // pair cannot score twice.
                            SpawnCheckImage(foundObject);
                        }
                    }
                }
            }

            // Runs every frame while this game is current, clicked or not.
            gameController.ComboByTime();
        }
    }

    /// <summary>
    /// Places a check mark over both copies of the found pair and disables both colliders. Names
    /// must follow Object_&lt;id&gt;_&lt;Side&gt;; for "Object_12_Right" the other copy is
    /// "Object_12_Left".
    /// </summary>
    public void SpawnCheckImage(GameObject item)
    {
        GameObject check;

        string itemsName = item.name;

        string itemLeftSide;
        string itemRightSide;

        char splitter = '_';

        string[] nameParts = itemsName.Split(splitter);

        // Any third part other than "Right" is treated as left; a name with fewer than three parts
        // throws.
        if (nameParts[2] == "Right")
        {
            itemRightSide = item.name;
            itemLeftSide = "Object_" + nameParts[1] + "_Left";
        }
        else
        {
            itemRightSide = "Object_" + nameParts[1] + "_Right";
            itemLeftSide = item.name;
        }

        GameObject foundObjectLeft = GameObject.Find(itemLeftSide);
        GameObject foundObjectRight = GameObject.Find(itemRightSide);
        
        // The right canvas gets its check at the right copy's world position converted to
        // canvas-local space; SetSiblingIndex(0) makes it the first child, drawn before its
        // siblings.
        check = Instantiate(checker) as GameObject;
        check.transform.SetParent(canvasRight.transform, false);
        check.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        check.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(foundObjectRight.transform.position);
        check.SetActive(true);
        check.transform.SetSiblingIndex(0);
        // Disabling the other copy's collider here keeps a click on either side from scoring the
        // pair again.
        foundObjectLeft.collider2D.enabled = false;

        // Same steps for the left canvas, using the left copy's position.
        check = Instantiate(checker) as GameObject;
        check.transform.SetParent(canvasLeft.transform, false);
        check.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        check.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(foundObjectLeft.transform.position);
        check.SetActive(true);
        check.transform.SetSiblingIndex(0);
        foundObjectRight.collider2D.enabled = false;
    }

    /// <summary>
    /// Moves the shared bingo popup onto the clicked side's canvas and over the object, restarts
    /// its animation and sets the multiplier label.
    /// </summary>
    private void SetBingo(string result, GameObject item)
    {
        string itemsName = item.name;
        Debug.Log(itemsName);

        char splitter = '_';

        string[] nameParts = itemsName.Split(splitter);

        // A third part that is neither "Right" nor "Left" leaves the popup's parent unchanged.
        if (nameParts[2] == "Right")
        {
            gameController.bingos.bingo.transform.SetParent(canvasRight.transform);
        }
        else if (nameParts[2] == "Left")
        {
            gameController.bingos.bingo.transform.SetParent(canvasLeft.transform);
        }

        stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);

        // Play with the state that is already current does not restart it, so in that case it is
        // replayed from normalized time 0; layer -1 lets Unity find the layer holding the state.
        if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
        {
            gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
        }

        gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
        gameController.bingos.bingo.transform.position = item.transform.position;
        // Shows the first set flag from 2x up to 6x, else "X1"; with combo3x set and combo2x clear
        // the label reads "X3".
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
