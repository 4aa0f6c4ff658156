/*
 * Runs one round of a two-panel hidden-object game, in which the same scene is shown by a left and
 * a right camera and the player must click the objects whose picture is missing on one side. Start
 * moves both cameras to the same random x, shifts the left one by screen aspect, and gives each of
 * the 44 paired objects its localized word, then schedules StartGame after
 * gameController.startGameTime. StartGame, run only when world2GameNumberInLevel[0] is 2, turns
 * off every collider, builds the name-to-word dictionary on gameController, fills four item labels
 * and calls RemoveFromScreen. RemoveFromScreen picks the objects to find, hides one side's picture
 * for each and re-enables their colliders. While Variables.startGame is set, Update handles
 * clicks, scoring and check marks on both panels. It then ends the round through Win, which saves
 * progress to PlayerPrefs and opens the high-score menu after a delay.
 */
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LevelSixGameTwo : MonoBehaviour
{

    /// <summary>
    /// Shared controller that owns the score text, item labels, hidden-object dictionary, bingo and
    /// combo visuals, menus and the collider, raycast and scoring helpers this class calls.
    /// </summary>
    public GameControllerLevelSix gameController;
    /// <summary>
    /// Left-panel objects; index i here must be the same object as index i in the right array,
    /// because every loop below walks both arrays with one index.
    /// </summary>
    public GameObject[] hiddenObjectsInThisGame_left;
    public GameObject[] hiddenObjectsInThisGame_right;
    /// <summary>
    /// Dictionary keys copied in StartGame; the first four fill the item labels.
    /// </summary>
    private List<string> keys;
    /// <summary>
    /// Name returned by the latest click raycast; it starts as an empty string.
    /// </summary>
    private string clickedOn;
    private string key;
    private string value;
    private string test;
    /// <summary>
    /// Score passed to gameController.AddScore for each object found; set to 10000 in Start.
    /// </summary>
    private int pointsPerObject;
    /// <summary>
    /// Animator state read in SetBingo to tell whether the bingo animation is already playing.
    /// </summary>
    private AnimatorStateInfo stateInfo;

    public GameObject checker;
    public GameObject canvasLeft;
    public GameObject canvasRight;
    public Camera cameraLeft;
    public Camera cameraRight;
    /// <summary>
    /// Public, but Start overwrites any inspector value with a random number between -2.5 and 2.5.
    /// </summary>
    public float randomCameraPosition;

    /// <summary>
    /// How many objects RemoveFromScreen picks, and the found count Win waits for.
    /// </summary>
    public int numberOfObjects = 5;
    /// <summary>
    /// Indices picked by RemoveFromScreen, one slot per object to find; it has five slots, so
    /// numberOfObjects must not exceed 5.
    /// </summary>
    private int[] randomNumber = new int[5];


    void Start()
    {

        clickedOn = key = value = string.Empty;
        pointsPerObject = 10000;

        this.gameController.scoreText.text = "0 / " + this.numberOfObjects.ToString();

        // Both cameras get this same x, so the two panels show the same part of the scene.
        this.randomCameraPosition = Random.Range(-2.5f, 2.5f);

        this.cameraLeft.transform.position =
            new Vector3(this.randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);

        this.cameraRight.transform.position =
            new Vector3(this.randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);


        #region Screen aspect
        // check aspect for additional safe zone for camera
        float newCameraOffset = this.cameraLeft.transform.position.x;

        if (Camera.main.aspect > 1.7f)
        {
            Debug.Log("16:9");
            newCameraOffset -= 0.075f;
        }
        else if (Camera.main.aspect > 1.6f)
        {
            Debug.Log("15:9");
            newCameraOffset -= 0.06f;
        }
        else if (Camera.main.aspect >= 1.6f)
        {
            Debug.Log("16:10");
            newCameraOffset -= 0.06f;
        }
        else if (Camera.main.aspect >= 1.5f)
        {
            Debug.Log("3:2");
            newCameraOffset -= 0.058f;
        }
        else if (Camera.main.aspect > 1.3f)
        {
            Debug.Log("4:3");
            newCameraOffset -= 0.058f;
        }
        else
        {
            Debug.Log("unknown aspect");
            newCameraOffset -= 0.058f;
        }

        Vector3 returnNewCameraOffset = new Vector3(newCameraOffset,
            this.cameraLeft.transform.position.y,
            this.cameraLeft.transform.position.z);

        this.cameraLeft.transform.position = returnNewCameraOffset;

        #endregion








        #region (0, ...) Fill hidden object words for language
        // Indices 0 to 43 are written on both arrays, so each array needs at least 44 entries, and
        // both sides get the same word at the same index.
        this.hiddenObjectsInThisGame_right[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.birdCage;
        this.hiddenObjectsInThisGame_right[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenCrate;
        this.hiddenObjectsInThisGame_right[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.bucket;
        this.hiddenObjectsInThisGame_right[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.temple;
        this.hiddenObjectsInThisGame_right[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.suitcase;
        this.hiddenObjectsInThisGame_right[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.gardenLamp;
        this.hiddenObjectsInThisGame_right[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.seagull;
        this.hiddenObjectsInThisGame_right[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.whiteVase;
        this.hiddenObjectsInThisGame_right[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.bell;
        this.hiddenObjectsInThisGame_right[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.turtle;
        this.hiddenObjectsInThisGame_right[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.basket;
        this.hiddenObjectsInThisGame_right[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.whiteUmbrella;
        this.hiddenObjectsInThisGame_right[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.cauldron;
        this.hiddenObjectsInThisGame_right[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.dog;
        this.hiddenObjectsInThisGame_right[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.rabbitStatue;
        this.hiddenObjectsInThisGame_right[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.redVase;
        this.hiddenObjectsInThisGame_right[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.manStatue;
        this.hiddenObjectsInThisGame_right[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.goldenDragon;
        this.hiddenObjectsInThisGame_right[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.katana;
        this.hiddenObjectsInThisGame_right[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.gifts;
        this.hiddenObjectsInThisGame_right[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.duck;
        this.hiddenObjectsInThisGame_right[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.cat;
        this.hiddenObjectsInThisGame_right[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.globe;
        this.hiddenObjectsInThisGame_right[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.tinBucket;
        this.hiddenObjectsInThisGame_right[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.kettle;
        this.hiddenObjectsInThisGame_right[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.handFan;
        this.hiddenObjectsInThisGame_right[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.pillow;
        this.hiddenObjectsInThisGame_right[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.flamingo;
        this.hiddenObjectsInThisGame_right[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.handStatue;
        this.hiddenObjectsInThisGame_right[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.lantern;
        this.hiddenObjectsInThisGame_right[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.turrtleToy;
        this.hiddenObjectsInThisGame_right[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.octopusMask;
        this.hiddenObjectsInThisGame_right[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.decorativeDisc;
        this.hiddenObjectsInThisGame_right[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.lizard;
        this.hiddenObjectsInThisGame_right[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.hannyaMask;
        this.hiddenObjectsInThisGame_right[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.bronzeDragon;
        this.hiddenObjectsInThisGame_right[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.buddha;
        this.hiddenObjectsInThisGame_right[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.mingVase;
        this.hiddenObjectsInThisGame_right[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.headStatue;
        this.hiddenObjectsInThisGame_right[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.samuraiStatue;
        this.hiddenObjectsInThisGame_right[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.gong;
        this.hiddenObjectsInThisGame_right[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.leopardStatue;
        this.hiddenObjectsInThisGame_right[42].GetComponent<HiddenObject>().translatedWord = LanguageManager.antiqueKnife;
        this.hiddenObjectsInThisGame_right[43].GetComponent<HiddenObject>().translatedWord = LanguageManager.toyTooth;


        this.hiddenObjectsInThisGame_left[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.birdCage;
        this.hiddenObjectsInThisGame_left[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenCrate;
        this.hiddenObjectsInThisGame_left[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.bucket;
        this.hiddenObjectsInThisGame_left[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.temple;
        this.hiddenObjectsInThisGame_left[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.suitcase;
        this.hiddenObjectsInThisGame_left[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.gardenLamp;
        this.hiddenObjectsInThisGame_left[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.seagull;
        this.hiddenObjectsInThisGame_left[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.whiteVase;
        this.hiddenObjectsInThisGame_left[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.bell;
        this.hiddenObjectsInThisGame_left[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.turtle;
        this.hiddenObjectsInThisGame_left[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.basket;
        this.hiddenObjectsInThisGame_left[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.whiteUmbrella;
        this.hiddenObjectsInThisGame_left[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.cauldron;
        this.hiddenObjectsInThisGame_left[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.dog;
        this.hiddenObjectsInThisGame_left[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.rabbitStatue;
        this.hiddenObjectsInThisGame_left[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.redVase;
        this.hiddenObjectsInThisGame_left[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.manStatue;
        this.hiddenObjectsInThisGame_left[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.goldenDragon;
        this.hiddenObjectsInThisGame_left[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.katana;
        this.hiddenObjectsInThisGame_left[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.gifts;
        this.hiddenObjectsInThisGame_left[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.duck;
        this.hiddenObjectsInThisGame_left[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.cat;
        this.hiddenObjectsInThisGame_left[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.globe;
        this.hiddenObjectsInThisGame_left[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.tinBucket;
        this.hiddenObjectsInThisGame_left[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.kettle;
        this.hiddenObjectsInThisGame_left[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.handFan;
        this.hiddenObjectsInThisGame_left[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.pillow;
        this.hiddenObjectsInThisGame_left[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.flamingo;
        this.hiddenObjectsInThisGame_left[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.handStatue;
        this.hiddenObjectsInThisGame_left[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.lantern;
        this.hiddenObjectsInThisGame_left[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.turrtleToy;
        this.hiddenObjectsInThisGame_left[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.octopusMask;
        this.hiddenObjectsInThisGame_left[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.decorativeDisc;
        this.hiddenObjectsInThisGame_left[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.lizard;
        this.hiddenObjectsInThisGame_left[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.hannyaMask;
        this.hiddenObjectsInThisGame_left[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.bronzeDragon;
        this.hiddenObjectsInThisGame_left[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.buddha;
        this.hiddenObjectsInThisGame_left[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.mingVase;
        this.hiddenObjectsInThisGame_left[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.headStatue;
        this.hiddenObjectsInThisGame_left[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.samuraiStatue;
        this.hiddenObjectsInThisGame_left[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.gong;
        this.hiddenObjectsInThisGame_left[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.leopardStatue;
        this.hiddenObjectsInThisGame_left[42].GetComponent<HiddenObject>().translatedWord = LanguageManager.antiqueKnife;
        this.hiddenObjectsInThisGame_left[43].GetComponent<HiddenObject>().translatedWord = LanguageManager.toyTooth;
        #endregion

        // Invoke finds the method by its name string, so renaming StartGame would stop the round
        // from starting, with no compile error.
        Invoke("StartGame", this.gameController.startGameTime);
    }

    private void StartGame()
    {
        // This script only runs when it is the second game of this level's world-two slot; Win
        // raises the counter, so a finished round will not start again.
        if (GeneralSettings.world2GameNumberInLevel[0] == 2)
        {

            Variables.startGame = true;

            // Every collider starts disabled, so no object can be scored until RemoveFromScreen
            // re-enables the chosen ones. The loop indexes the right array with the left array's
            // count, so the right array must be at least as long.
            for (int i = 0; i < this.hiddenObjectsInThisGame_left.Length; i++)
            {
                this.hiddenObjectsInThisGame_left[i].collider2D.enabled = false;
                this.hiddenObjectsInThisGame_right[i].collider2D.enabled = false;
            }

            //assign name and translated hidden objects to dictionary
            this.gameController.hiddenObjectsDictionary
                = new Dictionary<string, string>(this.hiddenObjectsInThisGame_left.Length);

            // Dictionary.Add throws on a duplicate key, so each hiddenObjectName on the left side
            // must be unique.
            for (int i = 0; i < this.hiddenObjectsInThisGame_left.Length; i++)
            {
                this.gameController.hiddenObjectsDictionary.Add(
                    hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().hiddenObjectName,
                    hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
            }

            this.keys = new List<string>(this.gameController.hiddenObjectsDictionary.Keys);

            // Needs at least four entries; the labels show the first four keys in the order the
            // dictionary returns them.
            this.gameController.items.item1text.text
                = this.gameController.hiddenObjectsDictionary[this.keys[0]];

            this.gameController.items.item2text.text
                = this.gameController.hiddenObjectsDictionary[this.keys[1]];

            this.gameController.items.item3text.text
                = this.gameController.hiddenObjectsDictionary[this.keys[2]];

            this.gameController.items.item4text.text
                = this.gameController.hiddenObjectsDictionary[this.keys[3]];

            this.RemoveFromScreen();
        }
    }


    void Update()
    {
        if (Variables.startGame)
        {
            FindHiddenObjects();
            Win();

            this.gameController.PauseGameOnFiveWrongAnswers();
        }
    }

    public void RemoveFromScreen()
    {
        // Viewport x 0 and 1 give the world x of the left camera's left and right edges, used to
        // keep chosen objects visible in that panel.
        Vector3 referencePoint = cameraLeft.ViewportToWorldPoint(new Vector3(0, 0, cameraLeft.nearClipPlane));

        Vector3 referencePoint2 = cameraLeft.ViewportToWorldPoint(new Vector3(1, 0, cameraLeft.nearClipPlane));

        for (int a = 0; a < this.numberOfObjects; a++)
        {
            // Draws an index not already stored in randomNumber, so the same pair is not picked
            // twice in one round.
            int r = Randomness.RndRange(0, this.hiddenObjectsInThisGame_left.Length);

            while (this.randomNumber.Contains(r))
            {
                r = Randomness.RndRange(0, this.hiddenObjectsInThisGame_left.Length);
            }

            // Keeps drawing until the left object sits more than 0.2 units inside both edges. At
            // least numberOfObjects objects must lie inside that margin, or this loop never ends.
            while (!(this.hiddenObjectsInThisGame_left[r].transform.position.x > referencePoint.x + 0.2f)
                || !(this.hiddenObjectsInThisGame_left[r].transform.position.x < referencePoint2.x - 0.2f))
            {
                r = Randomness.RndRange(0, this.hiddenObjectsInThisGame_left.Length);

                while (this.randomNumber.Contains(r))
                {
                    r = Randomness.RndRange(0, this.hiddenObjectsInThisGame_left.Length);
                }

                Debug.Log(" is outside screen");
            }

            this.randomNumber[a] = r;

            Debug.Log("i: " + a);

            // When the roll is 1 the picture is hidden on the left panel, otherwise on the right
            // one. The object itself stays active, so its collider can still take the click.
            if (Randomness.RndRange(1, 3) == 1)
            {
                this.hiddenObjectsInThisGame_left[randomNumber[a]].transform.Find(
                   "AnimationHolder/Picture").gameObject.SetActive(false);
            }
            else
            {
                this.hiddenObjectsInThisGame_right[randomNumber[a]].transform.Find(
                   "AnimationHolder/Picture").gameObject.SetActive(false);
            }
        }

        for (int i = 0; i < this.numberOfObjects; i++)
        {
            // The word is read from the right array; it matches the left one because Start wrote
            // the same word to both sides.
            Debug.Log("Object to find is: " + this.hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().translatedWord);

            // Enables the pair by hiddenObjectName, taken from the right side. This relies on both
            // sides carrying the same name at the same index.
            this.gameController.EnableCollider(
                this.hiddenObjectsInThisGame_right[this.randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);
        }

    }

    private void Win()
    {
        // Update stops calling Win once Variables.startGame is false, and the counter is raised
        // here, so the rewards below are added only once per round.
        if (GeneralSettings.world2GameNumberInLevel[0] == 2
            && this.gameController.numberOfHiddenObjects == this.numberOfObjects)
        {
            Variables.startGame = false;

            // The menu opens about 2.1 seconds after the win: one second from this coroutine, then
            // 1.1 seconds from Invoke.
            StartCoroutine(WiatBeforeEnding());

            GeneralSettings.world2GameNumberInLevel[0]++;
            GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
            GeneralSettings.world2Points[0] += this.gameController.pointsSum;

            // Progress, coins and points are kept in memory in GeneralSettings and also written to
            // PlayerPrefs, then saved to disk right away.
            PlayerPrefs.SetInt("levelSixGameNumber", GeneralSettings.world2GameNumberInLevel[0]);
            PlayerPrefs.SetInt("coins", GeneralSettings.coins);
            PlayerPrefs.SetInt("pointsInLevelSix", GeneralSettings.world2Points[0]);

            PlayerPrefs.Save();
        }
    }

    private IEnumerator WiatBeforeEnding()
    {
        yield return new WaitForSeconds(1.0f);
        // Called by name string, like StartGame, so the method name must stay in step with this
        // literal.
        Invoke("CallFinishLevelHolder", 1.1f);
    }

    private void CallFinishLevelHolder()
    {
        // Clears the combo before the high-score menu appears. RequireReceiver logs an error if no
        // component on highScoreScript's object has FinishHolderInHighScoreMenu.
        this.gameController.ResetCombo();
        this.gameController.menuManager.ShowMenu(this.gameController.menus.highScoreMenu);
        this.gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu",
                                                    SendMessageOptions.RequireReceiver);
    }

    private void FindHiddenObjects()
    {
        if (GeneralSettings.world2GameNumberInLevel[0] == 2)
        {
            if (Input.GetMouseButtonDown(0))
            {
                // RaycastFunct2D returns the name of whatever sits under the pointer; names listed
                // below, such as backgrounds and UI buttons, are treated on their own.
                this.clickedOn = this.gameController.RaycastFunct2D(Input.mousePosition);
                string result = this.gameController.RaycastFunct2D(Input.mousePosition);

                Debug.Log("result: " + result);

                if (this.clickedOn.Equals(result))
                {
                    // A click on either background counts as a wrong answer; the flag tells
                    // WrongAnswer which panel was clicked, true for the left one.
                    if (result.Equals("BackgroundLeft") || result.Equals("BackgroundRight"))
                    {
                        Debug.Log("background: ");
                        if (result.Equals("BackgroundLeft"))
                        {
                            this.gameController.WrongAnswer(true);
                        }
                        else
                        {
                            this.gameController.WrongAnswer(false);
                        }
                    }
                    else if (result.Equals("Buttons") || result.Equals("BuyCoins") || result.Equals("ButtonPause")
                      || result.Equals("ButtonHint") || result.Equals(string.Empty) || result.Equals("ColliderLeft")
                      || result.Equals("ColliderRight"))
                    {
                        Debug.Log("other: ");
                        return;
                    }
                    else
                    {
                        Debug.Log("object: ");

                        // Looks the object up again by name, so object names must be unique in the
                        // scene for the right one to be found.
                        GameObject item = GameObject.Find(result);

                        // Only objects still enabled count: StartGame turned every collider off,
                        // RemoveFromScreen turned the chosen ones back on, and SpawnCheckImage
                        // turns both of a pair off once found, so a second click on it scores
                        // nothing.
                        if (item.collider2D.enabled)
                        {
                            Debug.Log("spawning check");
                            this.SetBingo(result, item);
                            this.gameController.numberOfHiddenObjects++;
                            // Shows progress as found over target, for example "3 / 5".
                            this.gameController.scoreText.text = this.gameController.numberOfHiddenObjects + " / " + numberOfObjects;

                            this.gameController.AddScore(this.pointsPerObject);

                            //name of hidden object
                            this.key
                                = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;

                            //word to be translated
                            this.value
                                = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;

                            this.gameController.ChangeObjectInList(this.key, this.value);

                            this.gameController.FillCombo();
                            this.gameController.ResetWrongAnswers();
                            this.gameController.DisableHint();

                            // Runs after the score and combo updates. It disables the colliders of
                            // both sides of the pair.
                            this.SpawnCheckImage(item);
                        }
                    }
                }
            }

            this.gameController.ComboByTime();
        }
    }

    /// <summary>
    /// Puts a check mark over both copies of the found object and disables both colliders. Object
    /// names must have the form "Object_&lt;id&gt;_Left" or "Object_&lt;id&gt;_Right", since the
    /// third part after splitting on '_' picks the side.
    /// </summary>
    public void SpawnCheckImage(GameObject item)
    {
        GameObject clone;
        string itemName = item.name;
        string newRightName;
        string newLeftName;
        char separator = '_';
        string[] splitName = itemName.Split(separator);

        // For example, "Object_12_Right" splits into "Object", "12", "Right", and the partner name
        // built here is "Object_12_Left".
        if (splitName[2] == "Right")
        {
            newRightName = item.name;
            newLeftName = "Object_" + splitName[1] + "_Left";
        }
        else
        {
            newRightName = "Object_" + splitName[1] + "_Right";
            newLeftName = item.name;
        }

        GameObject itemSecond = GameObject.Find(newLeftName);
        GameObject itemOnRight = GameObject.Find(newRightName);

        //Right canvas
        clone = Instantiate(this.checker) as GameObject;
        clone.transform.SetParent(this.canvasRight.transform, false);
        clone.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        // Converts the object's world position into the canvas's local space so the check mark
        // sits over that object on the right panel.
        clone.GetComponent<RectTransform>().anchoredPosition = this.canvasRight.transform.InverseTransformPoint(itemOnRight.transform.position);
        clone.SetActive(true);
        // Sibling index 0 draws the mark before the canvas's other children, so it appears behind
        // them.
        clone.transform.SetSiblingIndex(0);

        itemSecond.collider2D.enabled = false;

        //left canvas
        clone = Instantiate(this.checker) as GameObject;
        clone.transform.SetParent(this.canvasLeft.transform, false);
        clone.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        clone.GetComponent<RectTransform>().anchoredPosition = this.canvasLeft.transform.InverseTransformPoint(itemSecond.transform.position);
        clone.SetActive(true);
        clone.transform.SetSiblingIndex(0);

        itemOnRight.collider2D.enabled = false;
    }

    /// <summary>
    /// Moves the shared bingo animation to the panel that was clicked, places it on the found
    /// object and sets its multiplier label from the current combo.
    /// </summary>
    private void SetBingo(string result, GameObject item)
    {
        string itemName = item.name;
        Debug.Log(itemName);
        char separator = '_';
        string[] splitName = itemName.Split(separator);

        // A name whose third part is neither "Right" nor "Left" leaves the bingo on its current
        // canvas.
        if (splitName[2] == "Right")
        {
            this.gameController.bingos.bingo.transform.SetParent(this.canvasRight.transform);
        }
        else if (splitName[2] == "Left")
        {
            this.gameController.bingos.bingo.transform.SetParent(this.canvasLeft.transform);
        }

        //https://docs.unity3d.com/ScriptReference/Animator.Play.html
        this.stateInfo = this.gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);

        // A state that is already playing does not restart from a plain Play call, so it is first
        // rewound to time 0.
        if (this.stateInfo.nameHash == this.gameController.bingos.bingoStateHash)
        {
            // If the bingo state is already playing we start from beginning
            this.gameController.bingos.bingoAnimator.Play(this.gameController.bingos.bingoStateHash, -1, 0f);
        }

        this.gameController.bingos.bingoAnimator.Play(
            this.gameController.bingos.bingoStateHash);

        this.gameController.bingos.bingo.transform.position =
            item.transform.position;

        // The first combo flag that is set wins, checked from 2x up to 6x. For example, combo2x
        // false and combo3x true gives "X3", and no flag set gives "X1".
        if (this.gameController.combos.combo2x)
        {
            this.gameController.bingos.bingoMultiplierText.text = "X2";
        }
        else if (this.gameController.combos.combo3x)
        {
            this.gameController.bingos.bingoMultiplierText.text = "X3";
        }
        else if (this.gameController.combos.combo4x)
        {
            this.gameController.bingos.bingoMultiplierText.text = "X4";
        }
        else if (this.gameController.combos.combo5x)
        {
            this.gameController.bingos.bingoMultiplierText.text = "X5";
        }
        else if (this.gameController.combos.combo6x)
        {
            this.gameController.bingos.bingoMultiplierText.text = "X6";
        }
        else
        {
            this.gameController.bingos.bingoMultiplierText.text = "X1";
        }
    }

}
