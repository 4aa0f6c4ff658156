/*
 * Runs a spot-the-difference round on two side-by-side views, where each object exists as a left
 * and a right copy and the round hides one copy's picture for a random set of pairs. Start moves
 * both cameras to a shared random x, nudges the left camera by aspect ratio, gives all 44 pairs
 * their translated words, then schedules StartGame after gameController.startGameTime. StartGame,
 * gated on this level's game number being 4, sets Variables.startGame, disables every collider,
 * builds the name-to-word dictionary and calls RemoveFromScreen to pick targets and enable their
 * colliders. While Variables.startGame is true, Update handles clicks through FindHiddenObjects
 * and checks Win, which saves progress and later opens the high score menu. The found count lives
 * in gameController.numberOfHiddenObjects, which both the click handler and Win read.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TexturePacker_Loader;

public class LevelSevenGameFour : MonoBehaviour
{
    /// <summary>
    /// Shared controller holding the score text, dictionary, found counter, combo and bingo UI;
    /// this script reads and writes those rather than keeping its own counts.
    /// </summary>
    public GameControllerLevelSeven gameController;

    /// <summary>
    /// Parallel arrays: index i on the left and on the right are copies of the same object and get
    /// the same word in Start; StartGame indexes the right array with the left array's length, so
    /// the right array must be at least as long.
    /// </summary>
    public GameObject[] hiddenObjectsInThisGame_left;
    public GameObject[] hiddenObjectsInThisGame_right;

    /// <summary>
    /// Copy of the dictionary's keys, used only to fill the four item labels in StartGame.
    /// </summary>
    List<string> keys;
    /// <summary>
    /// clickedOn holds the last raycast result; key and value carry the found object's name and
    /// word into ChangeObjectInList.
    /// </summary>
    string clickedOn, key, value, test;
    /// <summary>
    /// Points passed to gameController.AddScore for each found object; set to 10000 in Start.
    /// </summary>
    int pointsPerObject;
    /// <summary>
    /// Reused by SetBingo to check whether the bingo animation is already in its bingo state.
    /// </summary>
    AnimatorStateInfo stateInfo;

    /// <summary>
    /// Cloned twice per find by SpawnCheckImage, once under each canvas.
    /// </summary>
    public GameObject checker;
    public GameObject canvasLeft;
    public GameObject canvasRight;

    public Camera cameraLeft;
    public Camera cameraRight;

    /// <summary>
    /// One x value shared by both cameras so the two views show the same slice of the scene.
    /// </summary>
    public float randomCameraPosition;

    /// <summary>
    /// Number of target pairs, the total in the "found / total" text, and the count at which Win
    /// ends the round.
    /// </summary>
    public int numberOfObjects = 6;
    /// <summary>
    /// One chosen index per target, filled by RemoveFromScreen; numberOfObjects must not exceed
    /// this fixed length of 6, or the loop there writes past the end.
    /// </summary>
    int[] randomNumber = new int[6];

    void Start()
    {
        clickedOn = key = value = string.Empty;

        pointsPerObject = 10000;

        // With the default of 6 this shows "0 / 6".
        gameController.scoreText.text = 0 + " / " + numberOfObjects;

        // Unity's float Random.Range includes both ends, so the offset lies in [-2.5, 2.5]; both
        // cameras get the same x so the views stay aligned.
        randomCameraPosition = Random.Range(-2.5f, 2.5f);
        cameraLeft.transform.position = new Vector3(randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
        cameraRight.transform.position = new Vector3(randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);

        // cameraX starts from the shared x and gets a small leftward nudge chosen by the main
        // camera's aspect; only the left camera receives it. Example: shared x 1.0 on a 1.78
        // screen leaves the left camera at 0.925 and the right at 1.0.
        float cameraX = cameraLeft.transform.position.x;

        // Branches are tried in order and the first match wins: aspect exactly 1.6 fails both
        // strict tests and lands in the >= 1.6 branch (0.06), while 1.33 lands in the > 1.3 branch
        // (0.058).
        if (Camera.main.aspect > 1.7f)
        {
            Debug.Log("16:9");
            cameraX = cameraX - 0.075f;
        }
        else if (Camera.main.aspect > 1.6f)
        {
            Debug.Log("15:9");
            cameraX = cameraX - 0.06f;
        }
        else if (Camera.main.aspect >= 1.6f)
        {
            Debug.Log("16:10");
            cameraX = cameraX - 0.06f;
        }
        else if (Camera.main.aspect >= 1.5f)
        {
            Debug.Log("3:2");
            cameraX = cameraX - 0.058f;
        }
        else if (Camera.main.aspect > 1.3f)
        {
            Debug.Log("4:3");
            cameraX = cameraX - 0.058f;
        }
        else
        {
            Debug.Log("unknown aspect");
            cameraX = cameraX - 0.058f;
        }

        Vector3 newPosition = new Vector3(cameraX, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
        cameraLeft.transform.position = newPosition;

        // Right
        hiddenObjectsInThisGame_right[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.lizard;
        // Index i gets the same LanguageManager word on both sides, and StartGame later copies the
        // left side's words into the dictionary; each array needs at least 44 entries or these
        // lines throw.
        hiddenObjectsInThisGame_right[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.goldenFrame;
        hiddenObjectsInThisGame_right[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.tinBucket;
        hiddenObjectsInThisGame_right[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.boomerang;
        hiddenObjectsInThisGame_right[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.fountain;
        hiddenObjectsInThisGame_right[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.bonsai;
        hiddenObjectsInThisGame_right[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.coatHanger;
        hiddenObjectsInThisGame_right[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.parkingMeter;
        hiddenObjectsInThisGame_right[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.dumbbells;
        hiddenObjectsInThisGame_right[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.microscope;
        hiddenObjectsInThisGame_right[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.paperBag;
        hiddenObjectsInThisGame_right[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenPlane;
        hiddenObjectsInThisGame_right[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.solarPanel;
        hiddenObjectsInThisGame_right[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.tire;
        hiddenObjectsInThisGame_right[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.stuffedGiraffe;
        hiddenObjectsInThisGame_right[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.catStatue;
        hiddenObjectsInThisGame_right[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.signalLight;
        hiddenObjectsInThisGame_right[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.swan;
        hiddenObjectsInThisGame_right[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.boot;
        hiddenObjectsInThisGame_right[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.tennisRacket;
        hiddenObjectsInThisGame_right[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.noParkingSign;
        hiddenObjectsInThisGame_right[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.oldCamera;
        hiddenObjectsInThisGame_right[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.radio;
        hiddenObjectsInThisGame_right[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.umbrella;
        hiddenObjectsInThisGame_right[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.basket;
        hiddenObjectsInThisGame_right[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.blueBird;
        hiddenObjectsInThisGame_right[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.pinkFlower;
        hiddenObjectsInThisGame_right[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.pigPin;
        hiddenObjectsInThisGame_right[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.hockeyStick;
        hiddenObjectsInThisGame_right[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.hipFlask;
        hiddenObjectsInThisGame_right[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.redVase;
        hiddenObjectsInThisGame_right[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.creditCard;
        hiddenObjectsInThisGame_right[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.katana;
        hiddenObjectsInThisGame_right[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.cd;
        hiddenObjectsInThisGame_right[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.handbag;
        hiddenObjectsInThisGame_right[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.beachBall;
        hiddenObjectsInThisGame_right[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.apple;
        hiddenObjectsInThisGame_right[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.pumpkin;
        hiddenObjectsInThisGame_right[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.cymbals;
        hiddenObjectsInThisGame_right[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.pumaStatue;
        hiddenObjectsInThisGame_right[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.hanger;
        hiddenObjectsInThisGame_right[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.grandfathersCap;
        hiddenObjectsInThisGame_right[42].GetComponent<HiddenObject>().translatedWord = LanguageManager.metalCanister;
        hiddenObjectsInThisGame_right[43].GetComponent<HiddenObject>().translatedWord = LanguageManager.marbleCup;

        // Left
        hiddenObjectsInThisGame_left[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.lizard;
        hiddenObjectsInThisGame_left[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.goldenFrame;
        hiddenObjectsInThisGame_left[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.tinBucket;
        hiddenObjectsInThisGame_left[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.boomerang;
        hiddenObjectsInThisGame_left[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.fountain;
        hiddenObjectsInThisGame_left[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.bonsai;
        hiddenObjectsInThisGame_left[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.coatHanger;
        hiddenObjectsInThisGame_left[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.parkingMeter;
        hiddenObjectsInThisGame_left[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.dumbbells;
        hiddenObjectsInThisGame_left[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.microscope;
        hiddenObjectsInThisGame_left[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.paperBag;
        hiddenObjectsInThisGame_left[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenPlane;
        hiddenObjectsInThisGame_left[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.solarPanel;
        hiddenObjectsInThisGame_left[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.tire;
        hiddenObjectsInThisGame_left[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.stuffedGiraffe;
        hiddenObjectsInThisGame_left[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.catStatue;
        hiddenObjectsInThisGame_left[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.signalLight;
        hiddenObjectsInThisGame_left[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.swan;
        hiddenObjectsInThisGame_left[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.boot;
        hiddenObjectsInThisGame_left[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.tennisRacket;
        hiddenObjectsInThisGame_left[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.noParkingSign;
        hiddenObjectsInThisGame_left[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.oldCamera;
        hiddenObjectsInThisGame_left[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.radio;
        hiddenObjectsInThisGame_left[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.umbrella;
        hiddenObjectsInThisGame_left[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.basket;
        hiddenObjectsInThisGame_left[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.blueBird;
        hiddenObjectsInThisGame_left[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.pinkFlower;
        hiddenObjectsInThisGame_left[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.pigPin;
        hiddenObjectsInThisGame_left[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.hockeyStick;
        hiddenObjectsInThisGame_left[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.hipFlask;
        hiddenObjectsInThisGame_left[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.redVase;
        hiddenObjectsInThisGame_left[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.creditCard;
        hiddenObjectsInThisGame_left[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.katana;
        hiddenObjectsInThisGame_left[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.cd;
        hiddenObjectsInThisGame_left[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.handbag;
        hiddenObjectsInThisGame_left[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.beachBall;
        hiddenObjectsInThisGame_left[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.apple;
        hiddenObjectsInThisGame_left[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.pumpkin;
        hiddenObjectsInThisGame_left[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.cymbals;
        hiddenObjectsInThisGame_left[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.pumaStatue;
        hiddenObjectsInThisGame_left[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.hanger;
        hiddenObjectsInThisGame_left[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.grandfathersCap;
        hiddenObjectsInThisGame_left[42].GetComponent<HiddenObject>().translatedWord = LanguageManager.metalCanister;
        hiddenObjectsInThisGame_left[43].GetComponent<HiddenObject>().translatedWord = LanguageManager.marbleCup;

        // Invoke finds the method by name after startGameTime seconds, so renaming StartGame
        // breaks the call without a compile error.
        Invoke("StartGame", gameController.startGameTime);
    }

    /// <summary>
    /// Sets up the round once the start delay has passed: colliders off, dictionary built, labels
    /// filled, then targets picked.
    /// </summary>
    void StartGame()
    {

        // Gate shared with FindHiddenObjects and Win; Win increments this game number, so after a
        // win none of them act again.
        if (GeneralSettings.world2GameNumberInLevel[2] == 4)
        {
            Variables.startGame = true;

            for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
            {
                // Turning every collider off first means only the targets that RemoveFromScreen
                // later enables can be clicked.
                hiddenObjectsInThisGame_left[i].collider2D.enabled = false;
                hiddenObjectsInThisGame_right[i].collider2D.enabled = false;
            }

            // Keys come from the left objects' hiddenObjectName; Dictionary.Add throws
            // ArgumentException on a duplicate, so every left object needs a distinct name.
            gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame_left.Length);
            for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
            {
                gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
            }

            keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);

            // Fills the four labels from the first four keys; the dictionary needs at least four
            // entries or keys[3] throws.
            gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
            gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
            gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
            gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];

            // Runs after the dictionary exists, since its EnableCollider calls pass
            // hiddenObjectName values.
            RemoveFromScreen();
        }
    }

    /// <summary>
    /// Each frame while the round is live: handle a click, check for a win, then check the
    /// wrong-answer pause; Win clears Variables.startGame, which stops this.
    /// </summary>
    void Update()
    {
        if (Variables.startGame)
        {
            FindHiddenObjects();
            Win();
            gameController.PauseGameOnFiveWrongAnswers();
        }
    }

    // Removing Random objects from Game and Enabling Colliders of Objects to find
    public void RemoveFromScreen()
    {
        // Viewport x 0 and 1 converted through the left camera give its visible horizontal range
        // in world space; only the x values are used below.
        Vector3 screenLeftWorldPoint = cameraLeft.ViewportToWorldPoint(new Vector3(0, 0, cameraLeft.nearClipPlane));
        Vector3 screenRightWorldPoint = cameraLeft.ViewportToWorldPoint(new Vector3(1, 0, cameraLeft.nearClipPlane));

        // For each target: draw an index not yet in randomNumber, redraw while the left copy lies
        // outside the visible range, then hide one copy's picture.
        for (int i = 0; i < numberOfObjects; i++)
        {
            // Candidate index drawn through Randomness.RndRange with the left array's length as
            // the upper bound.
            int rand = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);

            while (randomNumber.Contains(rand))
            {
                rand = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
            }

            // The left copy must sit at least 0.2 inside each visible edge. Example: with a
            // visible range of -3 to 3, an object at x 2.9 fails (limit 2.8) and is redrawn; each
            // redraw rechecks duplicates, so the accepted index is unused and on screen. At least
            // numberOfObjects such objects must exist or this loop never ends.
            while (!(hiddenObjectsInThisGame_left[rand].transform.position.x > screenLeftWorldPoint.x + 0.2f && hiddenObjectsInThisGame_left[rand].transform.position.x < screenRightWorldPoint.x - 0.2f))
            {
                rand = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
                
                while (randomNumber.Contains(rand))
                {
                    rand = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
                }
                Debug.Log(" is outside screen");
            }

            // Stored right away so later draws in this loop exclude it.
            randomNumber[i] = rand;

            Debug.Log("i: " + i);

            // A draw of 1 hides the left copy's picture, any other value the right; the other side
            // keeps its picture, and that gap is what the player must spot.
            if (Randomness.RndRange(1, 3) == 1)
            {
                hiddenObjectsInThisGame_left[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            }
            else
            {
                hiddenObjectsInThisGame_right[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            }
        }

        // Colliders are enabled by hiddenObjectName through the right-side object for each picked
        // index, whichever side had its picture hidden.
        for (int i = 0; i < numberOfObjects; i++)
        {
            Debug.Log("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().translatedWord);
            // Colliders are enabled by name through gameController.EnableCollider, which decides
            // which scene objects that name covers.
            gameController.EnableCollider(hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);
        }
    }

    /// <summary>
    /// Runs every frame but acts once: when the found count reaches numberOfObjects it stops the
    /// round and increments the game number, which fails the gate afterwards.
    /// </summary>
    void Win()
    {
        if (GeneralSettings.world2GameNumberInLevel[2] == 4 && gameController.numberOfHiddenObjects == numberOfObjects)
        {
            Variables.startGame = false;
            // The coroutine only delays the menu; the progress below is saved in this same frame.
            StartCoroutine(WiatBeforeEnding());

            // Example: game number 4 becomes 5 and is saved as "levelSevenGameNumber"; coins and
            // level points are added, stored, and PlayerPrefs.Save writes them out.
            GeneralSettings.world2GameNumberInLevel[2]++;
            GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;

            GeneralSettings.world2Points[2] += gameController.pointsSum;

            PlayerPrefs.SetInt("levelSevenGameNumber", GeneralSettings.world2GameNumberInLevel[2]);
            PlayerPrefs.SetInt("coins", GeneralSettings.coins);
            PlayerPrefs.SetInt("pointsInLevelSeven", GeneralSettings.world2Points[2]);
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// Waits 1 second, then Invoke adds 1.1 more, so the menu opens about 2.1 seconds after the
    /// win; both delays use scaled time.
    /// </summary>
    IEnumerator WiatBeforeEnding()
    {
        yield return new WaitForSeconds(1);
        Invoke("CallFinishLevelHolder", 1.1f);
    }

    /// <summary>
    /// Resets the combo, shows the high score menu, then asks the high score script by message name
    /// to run FinishHolderInHighScoreMenu.
    /// </summary>
    void CallFinishLevelHolder()
    {
        gameController.ResetCombo();
        gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
        gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
    }

    /// <summary>
    /// Handles one left click per frame while the gate holds, sorting the raycast hit into wrong
    /// answer, ignored UI, or object.
    /// </summary>
    void FindHiddenObjects()
    {
        if (GeneralSettings.world2GameNumberInLevel[2] == 4)
        {
            if (Input.GetMouseButtonDown(0))
            {
                // clickedOn and result both hold the name of whatever the raycast hits under the
                // mouse; the click is processed only when the two match.
                clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
                string result = gameController.RaycastFunct2D(Input.mousePosition);
                Debug.Log("result: " + result);

                if (clickedOn.Equals(result))
                {
                    // A background hit counts as a wrong answer, and the flag tells WrongAnswer
                    // which side was clicked (true for left).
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
                    else if (result.Equals("Buttons") || result.Equals("BuyCoins") || result.Equals("ButtonPause") || result.Equals("ButtonHint") || result.Equals(string.Empty) || result.Equals("ColliderLeft") || result.Equals("ColliderRight"))
                    {
                        // UI buttons, the side colliders and an empty result are ignored; this
                        // early return also skips ComboByTime for this frame.
                        Debug.Log("other: ");
                        return;
                    }
                    else
                    {
                        Debug.Log("object: ");

                        // Any other name counts as an object and is looked up by name, so object
                        // names must be unique in the scene; only an enabled collider scores,
                        // which excludes non-targets and pairs already found.
                        GameObject item = GameObject.Find(result);
                        if (item.collider2D.enabled)
                        {
                            SetBingo(result, item);

                            // After the bingo is placed, the counter is raised and shown, points
                            // added, the list entry updated, the combo filled, wrong answers
                            // reset, the hint disabled, and check marks spawned last.
                            gameController.numberOfHiddenObjects++;
                            gameController.scoreText.text = gameController.numberOfHiddenObjects + " / " + numberOfObjects;
                            gameController.AddScore(pointsPerObject);

                            // The object is looked up again by name to read the HiddenObject name
                            // and word for the list update.
                            key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
                            value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;
                            gameController.ChangeObjectInList(key, value);

                            gameController.FillCombo();

                            // Remove Wrong Answers 
                            gameController.ResetWrongAnswers();
                            gameController.DisableHint();
                            
                            SpawnCheckImage(item);
                        }
                    }
                }
            }
            // Called every frame the gate holds, clicked or not, except when the early return
            // above fires.
            gameController.ComboByTime();
        }
    }

    /// <summary>
    /// Expects names shaped Object_&lt;id&gt;_&lt;Side&gt; and builds the other copy's name.
    /// Example: "Object_12_Left" splits into Object, 12, Left, giving "Object_12_Right"; any third
    /// part other than "Right" is treated as left, and a name with fewer than three parts throws.
    /// </summary>
    public void SpawnCheckImage(GameObject item)
    {
        GameObject check;
        string rightItemName;
        string leftItemName;

        char splitter = '_';
        string itemName = item.name;
        string[] splitedItemName = itemName.Split(splitter);

        if (splitedItemName[2] == "Right")
        {
            rightItemName = item.name;
            leftItemName = "Object_" + splitedItemName[1] + "_Left";
        }
        else
        {
            rightItemName = "Object_" + splitedItemName[1] + "_Right";
            leftItemName = item.name;
        }

        GameObject itemLeft = GameObject.Find(leftItemName);
        GameObject itemRight = GameObject.Find(rightItemName);

        // The clone goes under the right canvas without keeping its world position, is scaled to
        // 0.8, and is anchored at the right copy's world position converted into canvas space.
        check = Instantiate(checker) as GameObject;
        check.transform.SetParent(canvasRight.transform, false);
        check.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        check.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(itemRight.transform.position);

        check.SetActive(true);
        // Sibling index 0 puts the check first under the canvas, so later children draw over it.
        check.transform.SetSiblingIndex(0);

        // Both copies lose their colliders, so the same pair cannot be counted twice.
        itemLeft.collider2D.enabled = false;

        check = Instantiate(checker) as GameObject;
        check.transform.SetParent(canvasLeft.transform, false);
        check.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        check.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(itemLeft.transform.position);

        check.SetActive(true);
        check.transform.SetSiblingIndex(0);

        itemRight.collider2D.enabled = false;
    }

    /// <summary>
    /// Moves the shared bingo object under the clicked side's canvas; a third name part that is
    /// neither Right nor Left leaves its parent unchanged.
    /// </summary>
    void SetBingo(string result, GameObject item)
    {
        char splitter = '_';
        string itemName = item.name;
        Debug.Log(itemName);
        string[] splitedItemName = itemName.Split(splitter);
        if (splitedItemName[2] == "Right")
        {
            gameController.bingos.bingo.transform.SetParent(canvasRight.transform);
        }
        else if (splitedItemName[2] == "Left")
        {
            gameController.bingos.bingo.transform.SetParent(canvasLeft.transform);
        }

        stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0); // the parameter is the layer index
        // If the animator is already in the bingo state, Play with normalized time 0 restarts it
        // from the start, so quick finds replay the animation.
        if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
        {
            gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
        }
        gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
        // SetParent keeps world position by default, so the world position is set after
        // reparenting to place the bingo on the clicked object.
        gameController.bingos.bingo.transform.position = item.transform.position;
        

        // The first combo flag that is set picks the multiplier text, checked from 2x up to 6x;
        // with none set it shows X1.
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
