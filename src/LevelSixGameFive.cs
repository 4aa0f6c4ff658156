/*
 * Runs one round of a find-the-difference game played on two side-by-side views of the same
 * objects. Start positions the two cameras, gives every left/right object pair the same translated
 * word, and after a delay StartGame builds the game controller's name-to-word dictionary and calls
 * RemoveFromScreen, which hides the picture on one side of numberOfObjects random pairs and
 * enables their colliders. While the shared Variables.startGame flag is set, Update polls taps
 * through FindHiddenObjects. Each hit is scored through the controller and marked on both sides by
 * SetBingo and SpawnCheckImage. Win ends the round once the controller's found count reaches
 * numberOfObjects, saves progress to PlayerPrefs and opens the high-score menu after a delay.
 * StartGame, FindHiddenObjects and Win act only while the level's current game number is 5.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Needs every public reference assigned in the inspector, including both cameras, both canvases,
/// the check template and both object arrays.
/// </summary>
public class LevelSixGameFive : MonoBehaviour{

    /// <summary>
    /// Shared controller that holds the score, combo, hint, item list, dictionary and menus. This
    /// component drives it and reads numberOfHiddenObjects and pointsSum back from it.
    /// </summary>
    public GameControllerLevelSix gameController;
    /// <summary>
    /// Left-view objects. Index i here and index i in the right array must be the same item,
    /// because Start writes the same word to both and RemoveFromScreen hides one member of a pair
    /// by that shared index.
    /// </summary>
    public GameObject[] hiddenObjectsInThisGame_left;
    /// <summary>
    /// Right-view twins. This array is indexed with the left array's indices, so it must be at
    /// least as long as the left array.
    /// </summary>
    public GameObject[] hiddenObjectsInThisGame_right;

    /// <summary>
    /// Snapshot of the dictionary keys taken in StartGame. Only its first four entries are read, to
    /// fill the four item labels.
    /// </summary>
    private List<string> keys;
    /// <summary>
    /// Name returned by the first raycast of a tap. It must match a second raycast before the tap
    /// counts.
    /// </summary>
    private string clickedOn;

    /// <summary>
    /// Holds the hiddenObjectName of the last found object. It is passed with value to
    /// ChangeObjectInList.
    /// </summary>
    private string key;
    private string value;

    private string test;

    /// <summary>
    /// Score for each found object. Start sets it to 10000, and FindHiddenObjects hands it to
    /// AddScore on every hit.
    /// </summary>
    private int pointsPerObject;

    /// <summary>
    /// Animator state sampled in SetBingo to tell whether the bingo animation is already in its
    /// bingo state.
    /// </summary>
    private AnimatorStateInfo stateInfo;

    /// <summary>
    /// Template that is cloned twice per find, once under each canvas, to mark the found pair.
    /// </summary>
    public GameObject checker;
    public GameObject canvasLeft;
    public GameObject canvasRight;

    /// <summary>
    /// Number of objects to find per round. Win compares the controller's found count with it. It
    /// must not exceed the six slots of randomNumber, or RemoveFromScreen indexes past the end of
    /// that array.
    /// </summary>
    public int numberOfObjects = 6;

    /// <summary>
    /// Indices of the pairs chosen this round, filled by RemoveFromScreen. A value of -1 marks a
    /// slot not yet used.
    /// </summary>
    private int[] randomNumber = new int[6];

    public Camera cameraLeft;
    public Camera cameraRight;

    /// <summary>
    /// Single x offset drawn once in Start and applied to both cameras.
    /// </summary>
    public float randomCameraPosition;

	// Use this for initialization
	void Start () 
    {
        clickedOn = key = value = string.Empty;

        pointsPerObject = 10000;

        // With the default count this shows "0 / 6". FindHiddenObjects rewrites the text after
        // each find.
        gameController.scoreText.text = "0 / " + numberOfObjects;

        // Both cameras get the same random x, so the two views stay aligned with each other while
        // the framing changes from round to round.
        randomCameraPosition = Random.Range(-2.5f, 2.5f);

        // camera left random position
        cameraLeft.transform.position = new Vector3(randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);

        // camera right random position
        cameraRight.transform.position = new Vector3(randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);
        
        // Only the left camera is moved further, by an amount chosen from the main camera's aspect
        // ratio. The right camera keeps the plain random x.
        float posX = cameraLeft.transform.position.x;

        // The branches are tested in order, so each one catches only what the earlier ones missed.
        // An aspect of 1.78 takes the first branch (−0.075), 1.65 takes the second (−0.06),
        // exactly 1.6 takes the third, values from 1.5 up to 1.6 take the fourth, values above 1.3
        // and below 1.5 take the fifth, and values at or below 1.3 fall to the last. The last
        // three branches all subtract 0.058.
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

        // For example, a random x of 1.0 on a 1.78 screen leaves the left camera at 0.925 and the
        // right camera at 1.0.
        Vector3 temp = new Vector3(posX, cameraLeft.transform.position.y, cameraLeft.transform.position.z);

        cameraLeft.transform.position = temp;
        // all the 44 objects for translation in this game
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

        // The left array is filled index for index to match the right array.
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

        // StartGame runs after the controller's startGameTime seconds. If the game number is not 5
        // by then, StartGame does nothing and the round never begins.
        Invoke("StartGame", gameController.startGameTime);
	}

    // start the game when all the items has been translated
    void StartGame()
    {
        // Keeps this component idle unless the level's current game is number 5. Update's callees
        // check the same value.
        if (GeneralSettings.world2GameNumberInLevel[0] == 5)
        {
            // Setting this flag lets Update start polling input and testing for a win.
            Variables.startGame = true;

            // disble all colliders 2D for both left and right cameras
            for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
            {
                // Every collider is switched off first. Only the pairs that RemoveFromScreen
                // re-enables can register a hit.
                hiddenObjectsInThisGame_left[i].collider2D.enabled = false;
                hiddenObjectsInThisGame_right[i].collider2D.enabled = false;
            }

            // fill the dictionary with the items to find in the hidden object dictionary from gamecontroller

            gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame_left.Length);

            for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
            {
                // Keys are the left objects' hiddenObjectName values. Dictionary.Add throws
                // ArgumentException on a repeated key, so these names must be unique across the
                // left array.
                gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
            }

            keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);

            // Only four labels are filled, taken from the first four keys the dictionary
            // enumerates. The dictionary therefore needs at least four entries.
            gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
            gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
            gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
            gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];

            // Chooses this round's targets now that colliders are off and the dictionary exists.
            RemoveFromScreen();
        }
    }

	// Update is called once per frame
	void Update () 
    {
        // Once Win clears the flag, none of these per-frame calls run again.
        if (Variables.startGame)
        {
            FindHiddenObjects();
            Win();

            // Runs every frame of an active round, after the win test.
            gameController.PauseGameOnFiveWrongAnswers();
        }
	}

    public void RemoveFromScreen()
    {
        // Viewport points (0,0) and (1,0) give the left camera's left and right edges in world
        // space. Only their x values are used, as horizontal bounds for the candidates.
        Vector3 leftMin = cameraLeft.ViewportToWorldPoint(new Vector3(0, 0, cameraLeft.nearClipPlane));
        Vector3 leftMax = cameraLeft.ViewportToWorldPoint(new Vector3(1, 0, cameraLeft.nearClipPlane));

        // mark all slots as empty so that index 0 can be chosen too
        for (int i = 0; i < randomNumber.Length; i++)
        {
            randomNumber[i] = -1;
        }

        for (int i = 0; i < numberOfObjects; i++)
        {
            // Draws indices until one is found that is not already stored in randomNumber.
            int rand = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);

            while (randomNumber.Contains(rand))
            {
                rand = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
            }

            // Rejects objects whose x is not strictly inside the left camera's edges shrunk by 0.2
            // on each side. For example, with edges at −3 and 3, only x in (−2.8, 2.8) passes.
            // Each replacement draw is also rechecked against the slots already taken. At least
            // numberOfObjects unused objects must lie inside this band for the loop to finish.
            while (!(hiddenObjectsInThisGame_left[rand].transform.position.x > leftMin.x + 0.2f && hiddenObjectsInThisGame_left[rand].transform.position.x < leftMax.x - 0.2f))
            {
                rand = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);

                while (randomNumber.Contains(rand))
                {
                    rand = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
                }

                Debug.Log(" is outside screen");
            }

            // Storing the index also excludes it from later draws in this round.
            randomNumber[i] = rand; // save to disable it

            Debug.Log("i: " + i);

            // A roll of 1 hides the left copy's picture and any other roll hides the right copy's,
            // so each chosen pair differs on exactly one side.
            if (Randomness.RndRange(1, 3) == 1)
            {
                hiddenObjectsInThisGame_left[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            }
            else
            {
                hiddenObjectsInThisGame_right[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            }
        }

        // A second pass enables the colliders of the chosen pairs, after all of them have been
        // picked.
        for (int i = 0; i < numberOfObjects; i++)
        {
            Debug.Log("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().translatedWord);

            // Colliders are enabled by hiddenObjectName, not by index, so the hiddenObjectName values must
            // be distinct for the right objects to become clickable.
            gameController.EnableCollider(hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);
        }
    }

    // if current game in current level is this one and all the objects have been found lets move on to the next game
    void Win()
    {
        // The found count lives in the controller and is raised only in FindHiddenObjects.
        if (GeneralSettings.world2GameNumberInLevel[0] == 5 && gameController.numberOfHiddenObjects == numberOfObjects)
        { 
            // Clearing the flag stops Update from calling Win again. Incrementing the game number
            // below also makes the guard fail, so the rewards are granted once.
            Variables.startGame = false;
            // The coroutine only schedules the menu. The saving below still runs in this same
            // frame.
            StartCoroutine(WiatBeforeEnding());
            // next game in current level
            GeneralSettings.world2GameNumberInLevel[0]++;
            GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
            GeneralSettings.world2Points[0] += gameController.pointsSum;

            // Persists the next game number, the coin total and the level points under fixed keys.
            PlayerPrefs.SetInt("levelSixGameNumber", GeneralSettings.world2GameNumberInLevel[0]);
            PlayerPrefs.SetInt("coins", GeneralSettings.coins);
            PlayerPrefs.SetInt("pointsInLevelSix", GeneralSettings.world2Points[0]);
            PlayerPrefs.Save();
        }
    }

    IEnumerator WiatBeforeEnding()
    {
        // Together with the 1.1 s Invoke, the high-score menu opens about 2.1 s after the win.
        yield return new WaitForSeconds(1.0f);
        Invoke("CallFinishLevelHolder", 1.1f);
    }


    void CallFinishLevelHolder()
    {
        // reset combo
        gameController.ResetCombo();
        // SendMessage calls FinishHolderInHighScoreMenu by name on that script's game object. With
        // the default options, Unity logs an error if no component there has that method.
        gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
        gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
    }

    /// <summary>
    /// Handles at most one left-button press per frame and turns it into a wrong answer, an ignored
    /// tap, or a find.
    /// </summary>
    void FindHiddenObjects()
    {
        // if current game in current level is this one
        if (GeneralSettings.world2GameNumberInLevel[0] == 5)
        {
            // mouse down
            if (Input.GetMouseButtonDown(0))
            {
                // clicked on object from mouse down event
                clickedOn = gameController.RaycastFunct2D(Input.mousePosition);

                // clicked on object, checked again
                string result = gameController.RaycastFunct2D(Input.mousePosition);

                Debug.Log("result: " + result);

                // both raycasts must hit the same collider
                if (clickedOn.Equals(result))
                {
                    // A tap on either background counts as a wrong answer. The bool tells the
                    // controller which side was tapped.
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
                    else if (result.Equals("Buttons") || result.Equals("BuyCoins") || result.Equals("ButtonPause") || result.Equals("ButtonHint") || result.Equals(string.Empty) ||
                        result.Equals("ColliderLeft") || result.Equals("ColliderRight"))
                    {
                        // Taps on UI buttons, the edge colliders, or nothing are ignored. The
                        // return also skips ComboByTime for that frame.
                        Debug.Log("other: ");
                        return;
                    }
                    else // hidden object
                    {
                        Debug.Log("object: ");

                        // store the object in a game object variable
                        GameObject item = GameObject.Find(result);

                        // Only enabled colliders score. SpawnCheckImage later disables both twins,
                        // so the same pair cannot be counted twice. GameObject.Find needs the hit
                        // name to belong to an active object, or item is null.
                        if (item.collider2D.enabled)
                        {
                            SetBingo(result, item);

                            gameController.numberOfHiddenObjects++;
                            // For example, the third find with the default count shows "3 / 6".
                            gameController.scoreText.text = gameController.numberOfHiddenObjects + " / " + numberOfObjects;
                            gameController.AddScore(pointsPerObject);

                            // The hit object is looked up again by name to read its
                            // hiddenObjectName and translatedWord for ChangeObjectInList.
                            key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
                            value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;

                            gameController.ChangeObjectInList(key,value);
                            gameController.FillCombo();
                            gameController.ResetWrongAnswers();
                            gameController.DisableHint();

                            // spawn the check images and disable the colliders
                            SpawnCheckImage(item);
                        }
                    }
                }
            }

            // Runs every frame of game 5, whether or not a button was pressed, except frames ended
            // by the early return above.
            gameController.ComboByTime();
        }
    }

    /// <summary>
    /// Puts a check mark over both twins of the tapped pair, one under each canvas, and disables
    /// both of their colliders.
    /// </summary>
    public void SpawnCheckImage(GameObject item)
    {
        GameObject check;

        string temp = item.name;

        string nextItemToDisabeCollider, current;

        char splitter = '_';

        // Names must have the form Object_<id>_<Side>. A name with fewer than three
        // underscore-separated parts makes s[2] throw. Tapping "Object_12_Right" or
        // "Object_12_Left" yields the same pair: current is "Object_12_Right" and
        // nextItemToDisabeCollider is "Object_12_Left".
        string[] s = temp.Split(splitter);

        if (s[2] == "Right")
        {
            current = item.name;
            nextItemToDisabeCollider = "Object_" + s[1] + "_Left";
        }
        else
        {
            current = "Object_" + s[1] + "_Right";
            nextItemToDisabeCollider = item.name;
        }

        // leftObject always refers to the Left twin and rightObject to the Right twin, whichever side was
        // tapped. Both must be active objects, or Find returns null.
        GameObject leftObject = GameObject.Find(nextItemToDisabeCollider);
        GameObject rightObject = GameObject.Find(current);

        check = Instantiate(checker) as GameObject;

        // Passing false to SetParent keeps the clone's local values, so the scale and
        // anchoredPosition set next are relative to the canvas.
        check.transform.SetParent(canvasRight.transform, false);
        check.transform.localScale = new Vector3(0.80f, 0.80f, 0.80f);
        // The right twin's world position is mapped into the canvas's local space. Converting to
        // Vector2 drops z.
        check.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(rightObject.transform.position);
        check.SetActive(true);
        // Sibling index 0 makes the check the canvas's first child, so it is drawn before its
        // siblings.
        check.transform.SetSiblingIndex(0);
        leftObject.collider2D.enabled = false;

        check = Instantiate(checker) as GameObject;

        check.transform.SetParent(canvasLeft.transform, false);
        check.transform.localScale = new Vector3(0.80f, 0.80f, 0.80f);
        // The left check is placed over the left twin in the same way, so both marks sit over
        // their own object in their own view.
        check.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(leftObject.transform.position);
        check.SetActive(true);
        check.transform.SetSiblingIndex(0);
        rightObject.collider2D.enabled = false;

    }

    private void SetBingo(string result, GameObject item)
    {
        // Moves the single shared bingo object onto the tapped side's canvas and to the tapped
        // item, then plays its animation and sets the multiplier label.
        string temp = item.name;
        Debug.Log(temp);

        char splitter = '_';

        string[] s = temp.Split(splitter);

        if (s[2] == "Right")
        {
            // SetParent without the bool keeps the world position, which is overwritten a few
            // lines below anyway. If the third name part is neither Right nor Left, the parent
            // stays unchanged.
            gameController.bingos.bingo.transform.SetParent(canvasRight.transform);
        }
        else if (s[2] == "Left")
        {
            gameController.bingos.bingo.transform.SetParent(canvasLeft.transform);
        }

        stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);

        // If the bingo state is already playing, replaying it at normalized time 0 rewinds it. A
        // quick second find then starts the animation over.
        if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
        {
            gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
        }

        gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);

        gameController.bingos.bingo.transform.position = item.transform.position;

        // The first flag that is true wins. For example, if combo2x and combo3x were both set, the
        // label shows X2. It shows X1 when none is set.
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
