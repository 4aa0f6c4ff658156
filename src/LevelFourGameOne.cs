/*
 * Runs one round of a two-scene hidden-object game. Start moves both cameras to a shared random x
 * offset, nudges the left one by screen aspect, gives every left and right object its translated
 * word, then schedules StartGame after the controller's start delay. StartGame turns off every
 * collider, builds the controller's word dictionary and calls RemoveFromScreen, which picks
 * on-screen objects, hides each one's picture on one randomly chosen side and has the controller
 * enable their colliders. While Variables.startGame is set, Update handles clicks, checks for a
 * win and lets the controller pause after wrong answers. All of it is gated on
 * GeneralSettings.gameNumberInLevel[5] being 1, and Win increments that value, so the round
 * completes only once.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Holds the per-round state. Score, combo, bingo marker, found count and word dictionary all live
/// on gameController, and this class reads and writes them there.
/// </summary>
public class LevelFourGameOne : MonoBehaviour {

    /// <summary>
    /// Shared controller used for UI text, scoring, combos, the bingo marker, raycasts, collider
    /// enabling and menus.
    /// </summary>
    public GameControllerLevelFour gameController;

    /// <summary>
    /// Left and right objects are paired by index: the same index is the same object in both
    /// scenes. Start writes indices 0 through 43 of both arrays, and the loops below index the
    /// right array with the left array's length, so the right array must be at least as long.
    /// </summary>
    public GameObject[] hiddenObjectsInThisGame_left;
    public GameObject[] hiddenObjectsInThisGame_right;
    /// <summary>
    /// Snapshot of the dictionary keys, used to fill the four item labels by position.
    /// </summary>
    List<string> keys;

    /// <summary>
    /// Name returned by the click raycast. key and value both receive the found object's
    /// hiddenObjectName before it is passed to ChangeObjectInList.
    /// </summary>
    string clickedOn;
    string key, value;
    string test;
    /// <summary>
    /// Score passed to gameController.AddScore for each find. Set to 10000 in Start.
    /// </summary>
    int pointsPerObject;
    /// <summary>
    /// Last bingo animator state read in SetBingo, used to decide whether to restart the animation.
    /// </summary>
    AnimatorStateInfo stateInfo;
    /// <summary>
    /// checker is the template cloned for each check mark. The two canvases receive the clones and
    /// the bingo marker.
    /// </summary>
    public GameObject checker, canvasLeft, canvasRight;

    public Camera cameraLeft, cameraRight;
    /// <summary>
    /// Public, but Start overwrites it with a fresh random value before using it.
    /// </summary>
    public float randomCameraPosition;
    /// <summary>
    /// Number of finds needed to win and number of objects hidden. It must not exceed
    /// randomNumber's length of 4, because RemoveFromScreen writes randomNumber[i] for each i below
    /// it.
    /// </summary>
    public int numberOfObjects = 4;
    /// <summary>
    /// Indices chosen by RemoveFromScreen. The same entries are later used to enable colliders, and
    /// they reject repeated picks.
    /// </summary>
    int[] randomNumber = new int[4];

    /// <summary>
    /// Runs once before the round. It positions the cameras and labels the objects, then defers
    /// game setup by gameController.startGameTime seconds.
    /// </summary>
    void Start() {
        clickedOn = key = value = string.Empty;
        pointsPerObject = 10000;
        // Shows the starting progress, for example "0 / 4" with the default numberOfObjects.
        gameController.scoreText.text = "0 / " + numberOfObjects;
        // One value is shared by both cameras, so both scenes show the same horizontal slice. For
        // example, 1.2 puts both cameras at x = 1.2 before the aspect adjustment.
        randomCameraPosition = Random.Range(-2.5f, 2.5f);
        cameraLeft.transform.position = new Vector3(randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
        cameraRight.transform.position = new Vector3(randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);
        // Starts from the shared offset. Only the left camera receives the aspect-based nudge
        // below.
        float cameraXposition = cameraLeft.transform.position.x;

        // Checks are tested in order, and the first match wins. For example, a 1920x1080 screen
        // has an aspect of about 1.778, which passes the first test and subtracts 0.075. A
        // 1024x768 screen has an aspect of about 1.333, which reaches the 4:3 branch and subtracts
        // 0.058.
        if (Camera.main.aspect > 1.7f) {
            //screen ratio 16:9
            Debug.Log("16:9");
            cameraXposition -= 0.075f;
        } else if (Camera.main.aspect > 1.6f) {
            //screen ratio 15:9
            Debug.Log("15:9");
            cameraXposition -= 0.06f;
        } else if (Camera.main.aspect >= 1.6f) {
            //screen ratio 16:10
            Debug.Log("16:10");
            cameraXposition -= 0.06f;
        } else if (Camera.main.aspect >= 1.5f) {
            //screen ratio 3:2
            Debug.Log("3:2");
            cameraXposition -= 0.058f;
        } else if (Camera.main.aspect > 1.3f) {
            //screen ratio 4:3
            Debug.Log("4:3");
            cameraXposition -= 0.058f;
        } else {
            // Aspects of 1.3 or below still get the 0.058 shift.
            Debug.Log("unknown aspect");
            cameraXposition -= 0.058f;
        }
        // Only the left camera is moved again. With an offset of 1.2 on a 16:9 screen, the left
        // camera ends at 1.125 and the right stays at 1.2.
        Vector3 cameraLeftPosition = new Vector3(cameraXposition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
        cameraLeft.transform.position = cameraLeftPosition;
        // Right-hand words are listed in the same index order as the left-hand list below. Index
        // pairing is what lets a word, a hidden picture and an enabled collider refer to the same
        // object on both sides.
        hiddenObjectsInThisGame_right[00].GetComponent<HiddenObject>().translatedWord = LanguageManager.radio;
        hiddenObjectsInThisGame_right[01].GetComponent<HiddenObject>().translatedWord = LanguageManager.lamp;
        hiddenObjectsInThisGame_right[02].GetComponent<HiddenObject>().translatedWord = LanguageManager.book;
        hiddenObjectsInThisGame_right[03].GetComponent<HiddenObject>().translatedWord = LanguageManager.limes;
        hiddenObjectsInThisGame_right[04].GetComponent<HiddenObject>().translatedWord = LanguageManager.number4;
        hiddenObjectsInThisGame_right[05].GetComponent<HiddenObject>().translatedWord = LanguageManager.seashell;
        hiddenObjectsInThisGame_right[06].GetComponent<HiddenObject>().translatedWord = LanguageManager.loupe;
        hiddenObjectsInThisGame_right[07].GetComponent<HiddenObject>().translatedWord = LanguageManager.hammer;
        hiddenObjectsInThisGame_right[08].GetComponent<HiddenObject>().translatedWord = LanguageManager.alarmClock;
        hiddenObjectsInThisGame_right[09].GetComponent<HiddenObject>().translatedWord = LanguageManager.tire;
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

        // Left-hand words. The dictionary in StartGame is built from this side only.
        hiddenObjectsInThisGame_left[00].GetComponent<HiddenObject>().translatedWord = LanguageManager.radio;
        hiddenObjectsInThisGame_left[01].GetComponent<HiddenObject>().translatedWord = LanguageManager.lamp;
        hiddenObjectsInThisGame_left[02].GetComponent<HiddenObject>().translatedWord = LanguageManager.book;
        hiddenObjectsInThisGame_left[03].GetComponent<HiddenObject>().translatedWord = LanguageManager.limes;
        hiddenObjectsInThisGame_left[04].GetComponent<HiddenObject>().translatedWord = LanguageManager.number4;
        hiddenObjectsInThisGame_left[05].GetComponent<HiddenObject>().translatedWord = LanguageManager.seashell;
        hiddenObjectsInThisGame_left[06].GetComponent<HiddenObject>().translatedWord = LanguageManager.loupe;
        hiddenObjectsInThisGame_left[07].GetComponent<HiddenObject>().translatedWord = LanguageManager.hammer;
        hiddenObjectsInThisGame_left[08].GetComponent<HiddenObject>().translatedWord = LanguageManager.alarmClock;
        hiddenObjectsInThisGame_left[09].GetComponent<HiddenObject>().translatedWord = LanguageManager.tire;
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
        // Deferred by name, so renaming StartGame means updating this string as well.
        Invoke("StartGame", gameController.startGameTime);
    }

    /// <summary>
    /// Sets up the round once the start delay has passed. It only acts when this is the current
    /// game in the level.
    /// </summary>
    void StartGame() {
        if (GeneralSettings.gameNumberInLevel[5] == 1) {
            // Setting this flag makes Update begin processing input and win checks every frame.
            Variables.startGame = true;

            // Every collider on both sides is turned off first. Afterwards only the objects that
            // RemoveFromScreen enables through the controller can register a find.
            for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++) {
                this.hiddenObjectsInThisGame_left[i].collider2D.enabled = false;
                this.hiddenObjectsInThisGame_right[i].collider2D.enabled = false;
            }

            // add into dictionary hidden objects
            gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame_left.Length);
            // Word to word entries. Dictionary.Add throws on a duplicate key, so every left-side
            // translated word must be distinct.
            for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++) {
                gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord, hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
            }

            // need another list to store random keys in it, this is neede to else clouse (for example (item =="carrot"))
            keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);

            // fill textes under table where hidden objects are
            gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
            // Labels take the first four keys in the dictionary's enumeration order. The
            // dictionary must therefore have at least four entries.
            gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
            gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
            gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];
            // Must run after the colliders are disabled, since it turns the chosen ones back on.
            RemoveFromScreen();
        }
    }

    /// <summary>
    /// Runs every frame but only works while a round is active. Win clears the flag, which stops
    /// all three calls.
    /// </summary>
    void Update() {
        if (Variables.startGame == true) {
            FindHiddenObjects();
            Win();
            gameController.PauseGameOnFiveWrongAnswers();
        }
    }

    /// <summary>
    /// Picks numberOfObjects distinct indices whose left object lies inside the left camera's view,
    /// hides one side of each pair, then enables their colliders through the controller.
    /// </summary>
    public void RemoveFromScreen() {
        // Both edges come from cameraLeft at viewport y = 0. They give the world x range the left
        // camera shows at its near plane.
        Vector3 screenLeftWorldPoint = cameraLeft.ViewportToWorldPoint(new Vector3(0, 0, cameraLeft.nearClipPlane));
        Vector3 screenRightWorldPoint = cameraLeft.ViewportToWorldPoint(new Vector3(1, 0, cameraLeft.nearClipPlane));

        Debug.Log("removing from screen");
        for (int i = 0; i < numberOfObjects; i++) {

            // Candidate index into the paired arrays. The right array is indexed with the same
            // value later.
            int randomIndex = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);

            // Rejects indices already stored in randomNumber.
            while (randomNumber.Contains(randomIndex)) {
                randomIndex = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
            }
            // Rejects objects within 0.2 units of either view edge, then redraws and repeats the
            // duplicate check. The loop only ends if enough unused indices lie inside that band.
            while (!(hiddenObjectsInThisGame_left[randomIndex].transform.position.x > screenLeftWorldPoint.x + 0.2f && hiddenObjectsInThisGame_left[randomIndex].transform.position.x < screenRightWorldPoint.x - 0.2f)) {
                randomIndex = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
                while (randomNumber.Contains(randomIndex)) {
                    randomIndex = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
                }
                Debug.Log(" is outside screen");
            }
            Debug.Log("chose number: " + randomIndex);
            // Stored before the next pick, so later iterations will reject it.
            randomNumber[i] = randomIndex;
            // When the call returns 1, the left picture is hidden; otherwise the right one is.
            // Either way the object stays visible in only one scene.
            if (Randomness.RndRange(1, 3) == 1) {
                // Only the child at AnimationHolder/Picture is deactivated. The object and its
                // collider stay in place, so both sides can still be clicked.
                hiddenObjectsInThisGame_left[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            } else {
                hiddenObjectsInThisGame_right[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            }
        }

        // Colliders are enabled by hiddenObjectName through the controller, using the right-hand
        // object. This relies on left and right entries at the same index sharing a name.
        for (int i = 0; i < numberOfObjects; i++) {
            // Logs the right-hand word for each pick, which equals the left-hand word at the same
            // index.
            Debug.Log("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().translatedWord);
            // The controller enables colliders by name, so it relies on hiddenObjectName matching
            // between the paired objects.
            gameController.EnableCollider(hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);
        }
    }

    /// <summary>
    /// Ends the round once the found count reaches numberOfObjects, then adds coins and points and
    /// persists progress.
    /// </summary>
    void Win() {
        if (GeneralSettings.gameNumberInLevel[5] == 1) {
            // Compared with ==, so the round ends exactly when the last object is counted.
            if (gameController.numberOfHiddenObjects == numberOfObjects) {
                Variables.startGame = false;
                // Starts the delayed transition to the high-score menu. Clearing startGame first
                // stops Update from calling Win again while it waits.
                StartCoroutine(WiatBeforeEnding());

                // Incrementing this index moves past game 1, so every gate in this class fails
                // from now on.
                GeneralSettings.gameNumberInLevel[5]++;
                GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
                // add some point to level score
                GeneralSettings.points[5] += gameController.pointsSum;

                // zapisivanje u baferu
                PlayerPrefs.SetInt("levelFourGameNumber", GeneralSettings.gameNumberInLevel[5]);
                // Coins and level points are written to PlayerPrefs together with the game number.
                PlayerPrefs.SetInt("coins", GeneralSettings.coins);
                // Points saving
                PlayerPrefs.SetInt("pointsInLevelFour", GeneralSettings.points[5]);
                // Flushes PlayerPrefs to storage immediately rather than waiting for application
                // exit.
                PlayerPrefs.Save();
            }
        }
    }


    /// <summary>
    /// Waits 1 second, then schedules the menu 1.1 seconds later, about 2.1 seconds after the win
    /// in total.
    /// </summary>
    IEnumerator WiatBeforeEnding() {
        yield return new WaitForSeconds(1.0f);
        Invoke("CallFinishLevelHolder", 1.1f);
    }

    /// <summary>
    /// Resets combo state, shows the high-score menu and asks its script to run
    /// FinishHolderInHighScoreMenu.
    /// </summary>
    void CallFinishLevelHolder() {
        gameController.ResetCombo();
        gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
        gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
    }

    /// <summary>
    /// Handles one click per frame: it classifies the raycast result as a miss, an ignored UI hit
    /// or a hidden-object find.
    /// </summary>
    void FindHiddenObjects() {
        if (GeneralSettings.gameNumberInLevel[5] == 1) {
            if (Input.GetMouseButtonDown(0)) {
                // The raycast returns an object name, and an empty string is one of the ignored
                // results below.
                clickedOn = gameController.RaycastFunct2D(Input.mousePosition); // uzmi dodirnuti objekat
                string result = gameController.RaycastFunct2D(Input.mousePosition); // uzmi dodirnuti objekat
                // Both values come from the same raycast at the same mouse position.
                if (clickedOn.Equals(result)) {

                    // Background hits are misses. The branch after this one returns early for the
                    // button, collider and empty-string names, which also skips ComboByTime for
                    // that frame.
                    if (result.Equals("BackgroundLeft") || result.Equals("BackgroundRight")) {
                        //camera left is left one and right one is camera right
                        if (result.Equals("BackgroundLeft")) {
                            // true marks a miss on the left background, and false a miss on the
                            // right.
                            gameController.WrongAnswer(true);
                        } else {
                            gameController.WrongAnswer(false);
                        }
                    } else if (result.Equals("Buttons") || result.Equals("BuyCoins") || result.Equals("ButtonPause") || result.Equals("ButtonHint") || result.Equals(string.Empty) || result.Equals("ColliderLeft") || result.Equals("ColliderRight")) {
                        // ovo je toliko bitno (sredili smo bug da NE dodaje u rezr na dugme esc)
                        return;
                    } else {
                        // Looks up the clicked object by name so its collider state can be
                        // checked.
                        GameObject hiddenObject = GameObject.Find(result); // nadji komad koji je na sceni kako bi disejblovali njegov kolajder
                        // An enabled collider means the object was chosen for this round and has
                        // not been found yet. SpawnCheckImage disables both twins, so a second
                        // click on either side is ignored.
                        if (hiddenObject.collider2D.enabled == true) {

                            // The bingo marker is placed on whichever side was actually clicked.
                            SetBingo(result, hiddenObject);

                            gameController.numberOfHiddenObjects++;
                            // Progress text, for example "2 / 4" after the second find.
                            gameController.scoreText.text = gameController.numberOfHiddenObjects + " / " + numberOfObjects;

                            // Adds the fixed pointsPerObject. Any combo scaling is up to the
                            // controller.
                            gameController.AddScore(pointsPerObject);
                            key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
                            // key and value both get the same hiddenObjectName before
                            // ChangeObjectInList is called.
                            value = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName; // find string which need to check

                            gameController.ChangeObjectInList(key, value);
                            // Advances the combo and clears the wrong-answer streak that
                            // PauseGameOnFiveWrongAnswers watches.
                            gameController.FillCombo();
                            gameController.ResetWrongAnswers();

                            // Disables the hint after a successful find.
                            gameController.DisableHint();

                            // Marks the pair as found on both canvases.
                            SpawnCheckImage(hiddenObject);
                        }
                    }
                }
            }
            // Called every gated frame, whether or not there was a click, except when a UI hit
            // returned early.
            gameController.ComboByTime();
        }
    }



    /// <summary>
    /// Draws a check mark over both twins of the found pair and disables both their colliders. The
    /// object name must follow the form Object_&lt;id&gt;_Left or Object_&lt;id&gt;_Right.
    /// </summary>
    public void SpawnCheckImage(GameObject item) {
        GameObject kvacica;
        string itemName = item.name;
        string nameLeft, nameRight;
        char splitter = '_';
        // For example, Object_12_Right splits into Object, 12 and Right. The third part gives the
        // side and the second rebuilds the twin's name, here Object_12_Left.
        string[] splitString = itemName.Split(splitter); // split to find which position is picture

        if (splitString[2] == "Right") {
            nameRight = item.name;
            nameLeft = "Object_" + splitString[1] + "_Left";
        } else {
            nameRight = "Object_" + splitString[1] + "_Right";
            nameLeft = item.name;
        }
        // Both twins are looked up by name, so each name must be unique in the scene.
        GameObject itemLeft = GameObject.Find(nameLeft);
        GameObject itemRight = GameObject.Find(nameRight);

        // The right-canvas mark is placed at the right object's position, converted into the
        // canvas's local space.
        kvacica = Instantiate(checker) as GameObject;
        kvacica.transform.SetParent(canvasRight.transform, false);
        kvacica.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        kvacica.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(itemRight.transform.position);
        kvacica.SetActive(true);
        // Sibling index 0 puts the mark first among the canvas children, so later siblings draw
        // over it.
        kvacica.transform.SetSiblingIndex(0);
        // The left collider is disabled here and the right one after the second mark. Both must be
        // disabled, or the twin could be counted again.
        itemLeft.collider2D.enabled = false;

        // The same steps repeat for the left canvas, positioned over the left object.
        kvacica = Instantiate(checker) as GameObject;
        kvacica.transform.SetParent(canvasLeft.transform, false);
        kvacica.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        kvacica.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(itemLeft.transform.position);
        kvacica.SetActive(true);
        kvacica.transform.SetSiblingIndex(0);
        itemRight.collider2D.enabled = false;
    }

    /// <summary>
    /// Moves the shared bingo marker onto the canvas of the clicked side, plays its animation at
    /// the object's position, and sets its text from the first active combo flag, checked from 2x
    /// to 6x, falling back to X1.
    /// </summary>
    private void SetBingo(string result, GameObject item) {
        string itemName = item.name;
        Debug.Log(itemName);
        char splitter = '_';

        string[] splitString = itemName.Split(splitter); // split to find which position is picture
        // The third name part picks the canvas. A name with any other third part leaves the
        // marker's parent unchanged.
        if (splitString[2] == "Right") {
            //desna strana
            gameController.bingos.bingo.transform.SetParent(canvasRight.transform);
        } else if (splitString[2] == "Left") {
            //leva strana
            gameController.bingos.bingo.transform.SetParent(canvasLeft.transform);
        }

        // check if is playing animation but don't start new one
        this.stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
        // If the bingo state is already current, it is restarted from normalized time 0 so a quick
        // second find replays the animation from the start.
        if (stateInfo.nameHash == gameController.bingos.bingoStateHash) {
            gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
        }
        // Plays the bingo state on the animator's default layer. Its position and multiplier text
        // are set just below.
        gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);

        // here need to calculate depending on object found on left side or right side
        gameController.bingos.bingo.transform.position = item.transform.position;

        // depends on combo specify multiplier
        if (gameController.combos.combo2x == true)
            gameController.bingos.bingoMultiplierText.text = "X2";
        else if (gameController.combos.combo3x == true)
            gameController.bingos.bingoMultiplierText.text = "X3";
        else if (gameController.combos.combo4x == true)
            gameController.bingos.bingoMultiplierText.text = "X4";
        else if (gameController.combos.combo5x == true)
            gameController.bingos.bingoMultiplierText.text = "X5";
        else if (gameController.combos.combo6x == true)
            gameController.bingos.bingoMultiplierText.text = "X6";
        else
            gameController.bingos.bingoMultiplierText.text = "X1";
    }
}
