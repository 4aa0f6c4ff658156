/*
 * Runs one spot-the-difference round over two mirrored scenes, each seen by its own camera. Start
 * shifts both cameras to a random x, gives the 44 paired objects their localized words, and
 * schedules StartGame. StartGame fills the controller's dictionary, and RemoveFromScreen then
 * hides one copy of each of numberOfObjects random on-screen pairs and enables their colliders.
 * From then on Update polls taps each frame, scores enabled objects through SetBingo and
 * SpawnCheckImage, and Win ends the round when the controller's found count reaches
 * numberOfObjects. StartGame, FindHiddenObjects and Win act only while world2GameNumberInLevel[0]
 * is 4, and Win increments that number once the round is won.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class LevelSixGameFour : MonoBehaviour
{
    /// <summary>
    /// Holds the score text, the object dictionary, the item labels and the combo and bingo state;
    /// most effects of a find go through it.
    /// </summary>
    public GameControllerLevelSix gameController;
    /// <summary>
    /// Must stay index-aligned with the right array: Start gives index i on both sides the same
    /// word, StartGame indexes the right array with the left array's bounds, and RemoveFromScreen
    /// hides one copy at a shared index. Start needs at least 44 entries on each side.
    /// </summary>
    public GameObject[] hiddenObjectsInThisGame_left;
    public GameObject[] hiddenObjectsInThisGame_right;
    /// <summary>
    /// Snapshot of the dictionary keys; StartGame shows the first four in the item labels.
    /// </summary>
    private List<string> keys;
    /// <summary>
    /// clickedOn holds the last raycast name; key and value are the found object's name and word,
    /// passed to ChangeObjectInList.
    /// </summary>
    private string clickedOn, key, value, test;
    /// <summary>
    /// Score added for each find; Start sets it to 10000.
    /// </summary>
    private int pointsPerObject;
    private AnimatorStateInfo stateInfo;
    /// <summary>
    /// Used for the score text, for the number of pairs RemoveFromScreen picks and for the win
    /// check. It must not exceed 6, the length of randomNumber.
    /// </summary>
    public int numberOfObjects = 6;
    public GameObject checker, canvasLeft, canvasRight;
    public Camera cameraLeft, cameraRight;

    /// <summary>
    /// Indices of the chosen pairs. It starts as zeros, so Contains(r) is already true for 0 and
    /// index 0 is never picked.
    /// </summary>
    private int[] randomNumber = new int[6];
    /// <summary>
    /// Start overwrites this, so a value set in the inspector has no effect.
    /// </summary>
    public float randomCameraPosition;

    //---------------Unity Interface--------------
    void Start()
    {
        clickedOn = key = value = string.Empty;
        pointsPerObject = 10000;

        // With the default of 6 this shows "0 / 6" until the first find.
        gameController.scoreText.text = "0 / " + numberOfObjects;

        // Both cameras get the same random x so the two views frame the same part of the scene.
        randomCameraPosition = Random.Range(-2.5f, 2.5f);

        cameraLeft.transform.position = new Vector3(randomCameraPosition, cameraLeft.transform.position.y,
            cameraLeft.transform.position.z);

        cameraRight.transform.position = new Vector3(randomCameraPosition, cameraRight.transform.position.y,
           cameraRight.transform.position.z);

        // Only the left camera gets this correction. Example: random x 1.0 and aspect 1.78 give
        // left x 0.925 while the right camera stays at 1.0.
        float randomCorrection = cameraLeft.transform.position.x;
        // Branches are tested in order, so an aspect of exactly 1.6 reaches the third branch, and
        // the last three branches apply the same offset of 0.058.
        if (Camera.main.aspect > 1.7f) // phone 16:9 iPhone 4+
        {
            Debug.Log("16:9");
            randomCorrection -= 0.075f;

        }
        else if (Camera.main.aspect > 1.6f) // phone 15:9 Samsung Galaxy
        {
            Debug.Log("15:9");
            randomCorrection -= 0.06f;
        }
        else if (Camera.main.aspect >= 1.6f) // tablet height:width - 10:6
        {
            Debug.Log("16:10");
            randomCorrection -= 0.06f;
        }
        else if (Camera.main.aspect >= 1.5f) // phone 3:2  iPhone 3
        {
            Debug.Log("3:2");
            randomCorrection -= 0.058f;
        }
        else if (Camera.main.aspect > 1.3f) // tablet 4:3
        {
            Debug.Log("4:3");
            randomCorrection -= 0.058f;
        }
        else
        {
            Debug.Log("unknown aspect");
            randomCorrection -= 0.058f;
        }

        Vector3 correctedCameraPosition = new Vector3(randomCorrection,
            cameraLeft.transform.position.y,
            cameraLeft.transform.position.z);

        cameraLeft.transform.position = correctedCameraPosition;

        // Each index maps to one fixed word, so the objects at index i in the scene must match the
        // word assigned here.
        hiddenObjectsInThisGame_right[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.birdCage;
        hiddenObjectsInThisGame_right[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenCrate;
        hiddenObjectsInThisGame_right[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.bucket;
        hiddenObjectsInThisGame_right[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.temple;
        hiddenObjectsInThisGame_right[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.suitcase;
        hiddenObjectsInThisGame_right[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.gardenLamp;
        hiddenObjectsInThisGame_right[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.seagull;
        hiddenObjectsInThisGame_right[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.whiteVase;
        hiddenObjectsInThisGame_right[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.bell;
        hiddenObjectsInThisGame_right[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.turtle;
        hiddenObjectsInThisGame_right[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.basket;
        hiddenObjectsInThisGame_right[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.whiteUmbrella;
        hiddenObjectsInThisGame_right[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.cauldron;
        hiddenObjectsInThisGame_right[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.dog;
        hiddenObjectsInThisGame_right[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.rabbitStatue;
        hiddenObjectsInThisGame_right[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.redVase;
        hiddenObjectsInThisGame_right[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.manStatue;
        hiddenObjectsInThisGame_right[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.goldenDragon;
        hiddenObjectsInThisGame_right[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.katana;
        hiddenObjectsInThisGame_right[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.gifts;
        hiddenObjectsInThisGame_right[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.duck;
        hiddenObjectsInThisGame_right[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.cat;
        hiddenObjectsInThisGame_right[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.globe;
        hiddenObjectsInThisGame_right[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.tinBucket;
        hiddenObjectsInThisGame_right[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.kettle;
        hiddenObjectsInThisGame_right[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.handFan;
        hiddenObjectsInThisGame_right[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.pillow;
        hiddenObjectsInThisGame_right[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.flamingo;
        hiddenObjectsInThisGame_right[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.handStatue;
        hiddenObjectsInThisGame_right[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.lantern;
        hiddenObjectsInThisGame_right[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.turrtleToy;
        hiddenObjectsInThisGame_right[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.octopusMask;
        hiddenObjectsInThisGame_right[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.decorativeDisc;
        hiddenObjectsInThisGame_right[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.lizard;
        hiddenObjectsInThisGame_right[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.hannyaMask;
        hiddenObjectsInThisGame_right[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.bronzeDragon;
        hiddenObjectsInThisGame_right[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.buddha;
        hiddenObjectsInThisGame_right[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.mingVase;
        hiddenObjectsInThisGame_right[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.headStatue;
        hiddenObjectsInThisGame_right[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.samuraiStatue;
        hiddenObjectsInThisGame_right[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.gong;
        hiddenObjectsInThisGame_right[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.leopardStatue;
        hiddenObjectsInThisGame_right[42].GetComponent<HiddenObject>().translatedWord = LanguageManager.antiqueKnife;
        hiddenObjectsInThisGame_right[43].GetComponent<HiddenObject>().translatedWord = LanguageManager.toyTooth;

        // Same order as the right side, so both copies of a pair carry the same word; StartGame
        // reads the left copies.
        hiddenObjectsInThisGame_left[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.birdCage;
        hiddenObjectsInThisGame_left[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenCrate;
        hiddenObjectsInThisGame_left[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.bucket;
        hiddenObjectsInThisGame_left[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.temple;
        hiddenObjectsInThisGame_left[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.suitcase;
        hiddenObjectsInThisGame_left[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.gardenLamp;
        hiddenObjectsInThisGame_left[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.seagull;
        hiddenObjectsInThisGame_left[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.whiteVase;
        hiddenObjectsInThisGame_left[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.bell;
        hiddenObjectsInThisGame_left[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.turtle;
        hiddenObjectsInThisGame_left[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.basket;
        hiddenObjectsInThisGame_left[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.whiteUmbrella;
        hiddenObjectsInThisGame_left[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.cauldron;
        hiddenObjectsInThisGame_left[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.dog;
        hiddenObjectsInThisGame_left[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.rabbitStatue;
        hiddenObjectsInThisGame_left[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.redVase;
        hiddenObjectsInThisGame_left[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.manStatue;
        hiddenObjectsInThisGame_left[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.goldenDragon;
        hiddenObjectsInThisGame_left[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.katana;
        hiddenObjectsInThisGame_left[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.gifts;
        hiddenObjectsInThisGame_left[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.duck;
        hiddenObjectsInThisGame_left[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.cat;
        hiddenObjectsInThisGame_left[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.globe;
        hiddenObjectsInThisGame_left[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.tinBucket;
        hiddenObjectsInThisGame_left[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.kettle;
        hiddenObjectsInThisGame_left[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.handFan;
        hiddenObjectsInThisGame_left[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.pillow;
        hiddenObjectsInThisGame_left[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.flamingo;
        hiddenObjectsInThisGame_left[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.handStatue;
        hiddenObjectsInThisGame_left[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.lantern;
        hiddenObjectsInThisGame_left[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.turrtleToy;
        hiddenObjectsInThisGame_left[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.octopusMask;
        hiddenObjectsInThisGame_left[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.decorativeDisc;
        hiddenObjectsInThisGame_left[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.lizard;
        hiddenObjectsInThisGame_left[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.hannyaMask;
        hiddenObjectsInThisGame_left[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.bronzeDragon;
        hiddenObjectsInThisGame_left[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.buddha;
        hiddenObjectsInThisGame_left[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.mingVase;
        hiddenObjectsInThisGame_left[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.headStatue;
        hiddenObjectsInThisGame_left[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.samuraiStatue;
        hiddenObjectsInThisGame_left[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.gong;
        hiddenObjectsInThisGame_left[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.leopardStatue;
        hiddenObjectsInThisGame_left[42].GetComponent<HiddenObject>().translatedWord = LanguageManager.antiqueKnife;
        hiddenObjectsInThisGame_left[43].GetComponent<HiddenObject>().translatedWord = LanguageManager.toyTooth;
        // Invoke looks the method up by its name string, so renaming StartGame stops the round
        // from starting without any compile error.
        Invoke("StartGame", gameController.startGameTime);
    }

    /// <summary>
    /// Runs once after startGameTime and sets up the round; it does nothing unless this is game 4
    /// of the level.
    /// </summary>
    void StartGame()
    {
        if (GeneralSettings.world2GameNumberInLevel[0] == 4)
        {
            // Set before RemoveFromScreen, but Update only sees it from the next frame on, when
            // the picks and colliders are ready.
            Variables.startGame = true;

            // Disables every collider on both sides so that only the pairs RemoveFromScreen
            // enables can be scored; the right array is indexed with the left length.
            for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
            {
                hiddenObjectsInThisGame_left[i].collider2D.enabled = false;
                hiddenObjectsInThisGame_right[i].collider2D.enabled = false;
            }

            // Fill dictionary and display needed objects
            gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame_left.Length);

            for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
            {
                // Dictionary.Add throws on a repeated key, so every hiddenObjectName in the left
                // array must be unique.
                gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().hiddenObjectName,
                    hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
            }

            keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);

            // These labels come from the first four keys of all entries, taken before
            // RemoveFromScreen picks its pairs.
            gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
            gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
            gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
            gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];

            RemoveFromScreen();
        }
    }

    /// <summary>
    /// FindHiddenObjects runs before Win, so a tap that completes the count is caught by Win in the
    /// same frame.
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

    /// <summary>
    /// Picks numberOfObjects distinct pairs whose left copy lies inside the left camera's view,
    /// hides one copy of each, and enables the pair through the controller.
    /// </summary>
    public void RemoveFromScreen()
    {
        // Only the x of these two viewport corners is used, as the left and right screen edges in
        // world space.
        Vector3 bottomLeft = cameraLeft.ViewportToWorldPoint(new Vector3(0, 0,
            cameraLeft.nearClipPlane));
        Vector3 bottomRight = cameraLeft.ViewportToWorldPoint(new Vector3(1, 0,
            cameraLeft.nearClipPlane));

        for (int i = 0; i < numberOfObjects; i++)
        {
            int r = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);

            // Redraws until the index differs from every earlier pick.
            while (randomNumber.Contains(r))
            {
                r = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
            }

            // Accepts only x strictly between left edge + 0.2 and right edge − 0.2, redrawing with
            // the same distinctness rule. If fewer eligible pairs exist than numberOfObjects, this
            // loop never ends.
            while (!(hiddenObjectsInThisGame_left[r].transform.position.x > bottomLeft.x + 0.2f) ||
                !(hiddenObjectsInThisGame_left[r].transform.position.x < bottomRight.x - 0.2f))
            {
                r = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);

                while (randomNumber.Contains(r))
                {
                    r = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
                }
                Debug.Log(" is outside screen");
            }

            randomNumber[i] = r;

            Debug.Log("i: " + i);

            // When RndRange returns 1 the left copy's picture is hidden, otherwise the right
            // copy's, so each difference shows on one side only.
            if (Randomness.RndRange(1, 3) == 1)
            {
                // The picture child sits at the path AnimationHolder/Picture; if it is missing,
                // Find returns null and SetActive throws.
                hiddenObjectsInThisGame_left[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            }
            else
            {
                hiddenObjectsInThisGame_right[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            }
        }
        // Runs after all picks are made, so every index in randomNumber is final before any
        // collider is enabled.
        for (int i = 0; i < numberOfObjects; i++)
        {
            Debug.Log("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().translatedWord);
            // The controller enables colliders by hiddenObjectName. Only the chosen pairs become
            // tappable; every other object stays disabled from StartGame.
            gameController.EnableCollider(hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);
        }
    }

    /// <summary>
    /// Ends the round once the controller's found count equals numberOfObjects, then awards coins
    /// and points and saves progress.
    /// </summary>
    private void Win()
    {
        if (GeneralSettings.world2GameNumberInLevel[0] == 4 && gameController.numberOfHiddenObjects == numberOfObjects)
        {
            // Cleared first so Update stops calling Win and FindHiddenObjects, which makes the
            // awards below run once.
            Variables.startGame = false;

            // Only the menu is delayed; the progress below is updated and saved in this same
            // frame.
            StartCoroutine(WiatBeforeEnding());

            // Update game number
            GeneralSettings.world2GameNumberInLevel[0] += 1;

            // Increase coins
            GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;

            // Increase points
            GeneralSettings.world2Points[0] += gameController.pointsSum;

            // Save
            PlayerPrefs.SetInt("levelSixGameNumber", GeneralSettings.world2GameNumberInLevel[0]);
            // PlayerPrefs.Save writes the stored values to disk right away instead of waiting for
            // the application to quit.
            PlayerPrefs.SetInt("coins", GeneralSettings.coins);
            PlayerPrefs.SetInt("pointsInLevelSix", GeneralSettings.world2Points[0]);
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// Waits 1 s and then schedules the finish 1.1 s later, about 2.1 s in all; both delays use
    /// scaled time.
    /// </summary>
    IEnumerator WiatBeforeEnding()
    {
        yield return new WaitForSeconds(1f);

        Invoke("CallFinishLevelHolder", 1.1f);
    }

    /// <summary>
    /// Resets the combo before the high score menu opens, then starts that menu's finish handling.
    /// </summary>
    void CallFinishLevelHolder()
    {
        gameController.ResetCombo();
        gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
        // SendMessage calls the method by its name string, so a rename there fails only at run
        // time.
        gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
    }

    /// <summary>
    /// Handles one tap per frame: a background tap counts as a wrong answer, a UI tap is ignored,
    /// and an enabled object counts as a find.
    /// </summary>
    private void FindHiddenObjects()
    {
        if (GeneralSettings.world2GameNumberInLevel[0] == 4)
        {
            if (Input.GetMouseButtonDown(0))
            {
                // Both raycasts use the same mouse position; the branch below runs only when the
                // two names are equal.
                clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
                var result = gameController.RaycastFunct2D(Input.mousePosition);
                Debug.Log("result: " + result);
                if (clickedOn.Equals(result))
                {
                    // The argument passed to WrongAnswer tells which side was tapped: true for the
                    // left background.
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
                    else if (result.Equals("Buttons") || result.Equals("BuyCoins") || result.Equals("ButtonPause") ||
                        result.Equals("ButtonHint") || result.Equals(string.Empty) ||
                        result.Equals("ColliderLeft") || result.Equals("ColliderRight"))
                    {
                        Debug.Log("other: ");
                        // Returning here also skips ComboByTime for this frame.
                        return;
                    }
                    else
                    {
                        Debug.Log("object: ");

                        // Looks the object up by the raycast name, so each scene object's name
                        // must be unique.
                        GameObject item = GameObject.Find(result);

                        // Objects that were never chosen, and pairs already found, have disabled
                        // colliders, so tapping them is ignored with no penalty.
                        if (item.collider2D.enabled)
                        {
                            // Called before FillCombo, so the multiplier it shows is the combo
                            // state from before this find.
                            SetBingo(result, item);

                            // Win compares this count with numberOfObjects.
                            gameController.numberOfHiddenObjects += 1;
                            gameController.scoreText.text = gameController.numberOfHiddenObjects + " / " + numberOfObjects;
                            gameController.AddScore(pointsPerObject);

                            // The name and word come from the tapped copy; both copies share the
                            // word set in Start.
                            key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
                            value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;

                            gameController.ChangeObjectInList(key, value);

                            gameController.FillCombo();
                            gameController.ResetWrongAnswers();
                            gameController.DisableHint();

                            SpawnCheckImage(item);
                        }
                    }
                }
            }


            // Called every frame of the round, not only on taps, unless the UI branch above
            // returned early.
            gameController.ComboByTime();
        }
    }

    /// <summary>
    /// Object names follow Object_&lt;id&gt;_&lt;Side&gt;, and the partner name is built from that
    /// pattern. Example: "Object_12_Left" splits into Object, 12 and Left, so the right copy is
    /// "Object_12_Right". A name with fewer than three parts makes substrings[2] throw.
    /// </summary>
    public void SpawnCheckImage(GameObject item)
    {
        GameObject checkerUIImage;

        string itemName = item.name;
        string rightObjectName, leftObjectName;
        char delimeter = '_';
        string[] substrings = itemName.Split(delimeter);

        if (substrings[2] == "Right")
        {
            rightObjectName = item.name;
            leftObjectName = "Object_" + substrings[1] + "_Left";
        }
        else
        {
            rightObjectName = "Object_" + substrings[1] + "_Right";
            leftObjectName = item.name;
        }

        GameObject leftObject = GameObject.Find(leftObjectName);
        GameObject rightObject = GameObject.Find(rightObjectName);

        // The first check mark goes on the right canvas over the right copy, and the second on the
        // left canvas over the left copy.
        checkerUIImage = Instantiate(checker) as GameObject;
        checkerUIImage.transform.SetParent(canvasRight.transform, false);
        checkerUIImage.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        // InverseTransformPoint turns the object's world position into canvas-local space; its z
        // is dropped when it is assigned to anchoredPosition.
        checkerUIImage.GetComponent<RectTransform>().anchoredPosition =
            canvasRight.transform.InverseTransformPoint(rightObject.transform.position);
        checkerUIImage.SetActive(true);
        // Sibling index 0 makes the mark draw first on its canvas, under every other child.
        checkerUIImage.transform.SetSiblingIndex(0);
        // Both colliders of the pair are disabled here, so a later tap on either copy fails the
        // enabled check in FindHiddenObjects.
        leftObject.collider2D.enabled = false;

        checkerUIImage = Instantiate(checker) as GameObject;
        checkerUIImage.transform.SetParent(canvasLeft.transform, false);
        checkerUIImage.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        checkerUIImage.GetComponent<RectTransform>().anchoredPosition =
            canvasLeft.transform.InverseTransformPoint(leftObject.transform.position);
        checkerUIImage.SetActive(true);
        checkerUIImage.transform.SetSiblingIndex(0);
        rightObject.collider2D.enabled = false;
    }

    /// <summary>
    /// Moves the shared bingo animation to the tapped object's canvas, restarts it and shows the
    /// current combo multiplier.
    /// </summary>
    void SetBingo(string result, GameObject item)
    {
        string whichObject = item.name;
        Debug.Log(whichObject);
        char delimeter = '_';
        string[] substrings = whichObject.Split(delimeter);

        // The side is the third part of the name; if it is neither Right nor Left, the bingo keeps
        // its previous parent.
        if (substrings[2] == "Right")
        {
            // SetParent keeps the world position here, and the position is set again below in any
            // case.
            gameController.bingos.bingo.transform.SetParent(canvasRight.transform);
        }
        else if (substrings[2] == "Left")
        {
            gameController.bingos.bingo.transform.SetParent(canvasLeft.transform);
        }

        // Check if the animation is already playing
        stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);

        // if we are in the middle of playing our animation
        if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
        {
            // rewind the animation
            gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
        }

        // After the rewind above, this restarts the state from its beginning instead of letting a
        // running animation carry on.
        gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);

        // Position
        gameController.bingos.bingo.transform.position = item.transform.position;

        // The first combo flag that is true, checked from 2x up to 6x, sets the text; if none is
        // set, X1 is shown.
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
