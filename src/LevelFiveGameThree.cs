/*
 * Runs one spot-the-difference round shown through two cameras, each looking at its own copy of
 * the scene, with a left and a right array of matching objects. Start moves both cameras to a
 * shared random x, nudges the left one by screen aspect, gives every object its translated word
 * and schedules StartGame after the controller's delay. StartGame runs only when the level-five
 * game counter is 3: it switches every collider off, lists the left objects by name in the
 * controller's dictionary and calls RemoveFromScreen. RemoveFromScreen picks distinct on-screen
 * indices, hides the picture on one side of each pair and re-enables those colliders. Update then
 * polls taps through FindHiddenObjects, which scores a hit, places check images on both copies and
 * disables their colliders, until Win sees every pick found, saves progress and opens the high
 * score menu about two seconds later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;

public class LevelFiveGameThree : MonoBehaviour {

	public GameControllerLevelFive gameController;
    /// <summary>
    /// Left-side objects. Start writes translatedWord to indices 0 through 44, so this array needs
    /// at least 45 entries. Index i here must be the same item as index i in the right array,
    /// because picks and names are taken across both arrays by the same index.
    /// </summary>
    public GameObject[] hiddenObjectsInThisGame_left;
    /// <summary>
    /// Right-side copies. StartGame disables the collider at every index of the left array in this
    /// array too, so this one must be at least as long.
    /// </summary>
    public GameObject[] hiddenObjectsInThisGame_right;
    /// <summary>
    /// Snapshot of the dictionary keys taken in StartGame; only the first four are used, to fill
    /// the item texts.
    /// </summary>
    private List<string> keys;
    /// <summary>
    /// Name returned by the first raycast of a tap; it is compared with a second raycast before the
    /// tap is handled.
    /// </summary>
    private string clickedOn;
    /// <summary>
    /// key and value both receive the found object's hiddenObjectName just before
    /// ChangeObjectInList.
    /// </summary>
    private string key;
    private string value;
    private string test;
    /// <summary>
    /// Amount passed to AddScore for each correct find; it is set in Start.
    /// </summary>
    private int pointsPerObject;
    /// <summary>
    /// Last sampled state of the bingo animator's base layer, used to decide whether to rewind the
    /// animation.
    /// </summary>
    private AnimatorStateInfo stateInfo;
    /// <summary>
    /// Check-mark object that is cloned twice per find, once onto each canvas.
    /// </summary>
    public GameObject checker;
    public GameObject canvasLeft;
    public GameObject canvasRight;
    public Camera cameraLeft;
    public Camera cameraRight;

    /// <summary>
    /// Shared camera x, drawn in Start between -2.5 and 2.5 so each round frames the scene
    /// differently; the left camera then gets an extra aspect-based offset.
    /// </summary>
    public float randomCameraPosition;

    /// <summary>
    /// Differences per round. It is also the target Win compares with the controller's found count,
    /// and the denominator in the score text.
    /// </summary>
    public int numberOfObjects = 5;
    /// <summary>
    /// Indices chosen by RemoveFromScreen, one per difference. Its length is fixed at 5 and
    /// RemoveFromScreen writes numberOfObjects entries into it, so numberOfObjects must stay at 5
    /// or below.
    /// </summary>
    int[] randomNumber = new int[5];
    

    // Use this for initialization
	void Start () 
    {
        // Clears the tap state; key and value are overwritten on each find.
        clickedOn = key = value = string.Empty;
        pointsPerObject = 10000;
        // With the default count this shows "0 / 5".
        gameController.scoreText.text = 0 + " / " + numberOfObjects;
        // Both cameras get the same x so the two views line up before the left camera's
        // adjustment.
        randomCameraPosition = Random.Range(-2.5f, 2.5f);
        cameraLeft.transform.position = new Vector3(randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
        cameraRight.transform.position = new Vector3(randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);
        // The left camera's offset is applied to this copy and written back afterwards; the right
        // camera keeps randomCameraPosition.
        float xpos = cameraLeft.transform.position.x;

        // Branches are checked from the widest aspect down, and the first match wins. A 1920x1080
        // screen (aspect about 1.778) takes this branch and subtracts 0.075. A 1024x768 screen
        // (about 1.333) falls through to the 4:3 branch and subtracts 0.058. Camera.main is read
        // here, not cameraLeft.
        if (Camera.main.aspect > 1.7f)
        {
            Debug.Log("16:9");
            xpos -= 0.075f;
        }
        else if (Camera.main.aspect > 1.6f)
        {
            Debug.Log("15:9");
            xpos -= 0.06f;
        }
        else if (Camera.main.aspect >= 1.6f)
        {
            Debug.Log("16:10");
            xpos -= 0.06f;
        }
        else if (Camera.main.aspect >= 1.5f)
        {
            Debug.Log("3:2");
            xpos -= 0.058f;
        }
        else if (Camera.main.aspect > 1.3f)
        {
            Debug.Log("4:3");
            xpos -= 0.058f;
        }
        else
        {
            Debug.Log("unknown aspect");
            xpos -= 0.058f;
        }
        // Only x changes; y and z keep the camera's current values.
        Vector3 pos = new Vector3(xpos, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
        cameraLeft.transform.position = pos;

        // Each slot receives its word by position, so the objects in both arrays must be in the
        // same order as this list. Index 44 is the last slot written.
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

        // Same words in the same order as the left list, so both objects at one index show the
        // same word.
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

        // StartGame runs once, after the controller's startGameTime in seconds. Invoke finds the
        // method by its string name, so renaming StartGame requires changing this string.
        Invoke("StartGame", gameController.startGameTime);
	}

    void StartGame()
    {
        // Index 7 is the counter saved as "levelFiveGameNumber" in Win. Every entry point in this
        // class checks that it equals 3, so the round plays only while the counter points at this
        // game.
        if (GeneralSettings.gameNumberInLevel[7] == 3)
        {
            // Setting this lets Update start polling taps from the next frame.
            Variables.startGame = true;
            // All colliders are turned off first so that only the objects RemoveFromScreen picks
            // later can be hit.
            for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
            {
                hiddenObjectsInThisGame_left[i].collider2D.enabled = false;
                hiddenObjectsInThisGame_right[i].collider2D.enabled = false;
            }
            // Replaces the controller's dictionary. Keys are the left objects' hiddenObjectName
            // values, and Add throws if two left objects share a name.
            gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame_left.Length);
            for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
            {
                gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().hiddenObjectName,
                    hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
            }
            // The order follows the dictionary's enumeration. The first four keys fill the four
            // item labels, so the left array needs at least four objects.
            keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);
            gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
            gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
            gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
            gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];

            // This has to run after the colliders are switched off, because it re-enables only the
            // picked ones.
            RemoveFromScreen();

        }
    }

	// Update is called once per frame
	void Update () 
    {          
        // Variables.startGame is set in StartGame and cleared in Win, so all three calls stop once
        // the round is won.
        if (Variables.startGame)
        {
            FindHiddenObjects();
            Win();
            gameController.PauseGameOnFiveWrongAnswers();
        }
	}

    public void RemoveFromScreen()
    {
        // Both points come from cameraLeft at the bottom edge of the view. Only their x values are
        // used, as the visible width of the left view at the near plane.
        Vector3 leftBotCorner = cameraLeft.ViewportToWorldPoint(new Vector3(0, 0, cameraLeft.nearClipPlane));
        Vector3 rightBotCorner = cameraLeft.ViewportToWorldPoint(new Vector3(1, 0, cameraLeft.nearClipPlane));
        for (int i = 0; i < numberOfObjects; i++)
        {
            // Draws a candidate index into the left array; the same index later selects the
            // matching right object.
            int random2 = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);

            // Rejects indices already stored in randomNumber so that no object is picked twice.
            while (randomNumber.Contains(random2))
            {
                random2 = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
            }
            // Keeps drawing until the left object lies strictly inside the visible width with a
            // 0.2 margin on each side, and repeats the duplicate check each time. With edges at x
            // = -3 and 3, an object at x = 2.9 is redrawn and one at x = 2.7 is kept. The loop has
            // no cap, so enough distinct objects must be visible.
            while (!(hiddenObjectsInThisGame_left[random2].transform.position.x > (leftBotCorner.x + 0.2f)) ||
                !(hiddenObjectsInThisGame_left[random2].transform.position.x < (rightBotCorner.x - 0.2f)))
            {
                random2 = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
                while (randomNumber.Contains(random2))
                {
                    random2 = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
                }
                Debug.Log(" is outside screen");
            }
            // The pick is stored before the next iteration so the duplicate check can see it.
            randomNumber[i] = random2;
            Debug.Log("i: " + i);
            // Chooses which side loses its picture: on 1 the left copy is hidden, and on any other
            // value the right copy.
            int random = Randomness.RndRange(1, 3);
            if (random == 1)
            {
                // Turning off the child "AnimationHolder/Picture" hides the drawing while the
                // object and its collider stay in place. This creates the difference the player
                // must tap.
                hiddenObjectsInThisGame_left[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            }
            else
            {
                hiddenObjectsInThisGame_right[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            }
        }
        // Colliders are enabled by hiddenObjectName after all picks are made; every collider was
        // switched off in StartGame, so only these objects respond to taps.
        for (int i = 0; i < numberOfObjects; i++)
        {
            Debug.Log("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().translatedWord);
            gameController.EnableCollider(hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);
        }
    }

    /// <summary>
    /// Runs every frame from Update. The counter check and the found-count check keep it idle until
    /// the last difference is found.
    /// </summary>
    void Win()
    {
        if (GeneralSettings.gameNumberInLevel[7] == 3)
        {
            if (gameController.numberOfHiddenObjects == numberOfObjects)
            {
                // Cleared first so that Update stops calling Win, FindHiddenObjects and the pause
                // check on later frames.
                Variables.startGame = false;
                StartCoroutine(WiatBeforeEnding());
                // Moving the counter past 3 also makes every guard in this class fail, so the
                // reward is added only once.
                GeneralSettings.gameNumberInLevel[7]++;
                GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
                GeneralSettings.points[7] += gameController.pointsSum;
                // All three values are written to PlayerPrefs, and Save then writes them to disk
                // at once.
                PlayerPrefs.SetInt("levelFiveGameNumber", GeneralSettings.gameNumberInLevel[7]);
                PlayerPrefs.SetInt("coins", GeneralSettings.coins);
                PlayerPrefs.SetInt("pointsInLevelFive", GeneralSettings.points[7]);
                PlayerPrefs.Save();
            }
        }
    }

    /// <summary>
    /// Waits one second, then schedules CallFinishLevelHolder 1.1 seconds later, so the menu
    /// appears about 2.1 seconds after the last find.
    /// </summary>
    IEnumerator WiatBeforeEnding()
    {
        yield return new WaitForSeconds(1f);
        // The method is looked up by its string name, so it must match CallFinishLevelHolder
        // exactly.
        Invoke("CallFinishLevelHolder", 1.1f);
    }

    void CallFinishLevelHolder()
    {
        // The combo is reset before the high score menu opens.
        gameController.ResetCombo();
        gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
        // With RequireReceiver, Unity logs an error if no component on that object has a method
        // named FinishHolderInHighScoreMenu.
        gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu", SendMessageOptions.RequireReceiver);
    }

    /// <summary>
    /// Handles at most one left-button press per frame, sorting the hit name into background,
    /// ignored UI, or scene object.
    /// </summary>
    void FindHiddenObjects()
    {
        if (GeneralSettings.gameNumberInLevel[7] == 3)
        {
            if (Input.GetMouseButtonDown(0))
            {
                // Two raycasts are made at the same mouse position, and the tap is handled only
                // when both return the same name.
                clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
                string result = gameController.RaycastFunct2D(Input.mousePosition);
                Debug.Log("result: " + result);
                if (clickedOn.Equals(result))
                {
                    // Tapping bare background counts as a wrong answer, passing true for the left
                    // background and false for the right.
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
                    else if (result.Equals("Buttons") || result.Equals("BuyCoins") || result.Equals("ButtonPause") || result.Equals("ButtonHint")
                        || result.Equals(string.Empty) || result.Equals("ColliderLeft") || result.Equals("ColliderRight"))
                    {
                        // UI names, the side colliders and an empty name are ignored. The early
                        // return also skips ComboByTime for this frame.
                        Debug.Log("other: ");
                        return;
                    }
                    else
                    {
                        Debug.Log("object: ");
                        // GameObject.Find looks the object up by the hit name, so scene object
                        // names need to be unique and the object active.
                        GameObject tempObj = GameObject.Find(result);
                        // Only picked objects that are still unfound have enabled colliders. After
                        // a find, SpawnCheckImage turns off both copies' colliders, so tapping the
                        // same pair again adds nothing.
                        if (tempObj.collider2D.enabled)
                        {
                            SetBingo(result, tempObj);
                            // This count feeds both the score text and the target check in Win; on
                            // the third find the text reads "3 / 5".
                            gameController.numberOfHiddenObjects++;
                            gameController.scoreText.text = gameController.numberOfHiddenObjects + " / " + numberOfObjects;
                            // Adds 10000 per find; any combo multiplier is applied inside the
                            // controller.
                            gameController.AddScore(pointsPerObject);
                            // key and value both take hiddenObjectName, so ChangeObjectInList
                            // receives the same name twice.
                            key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
                            value = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
                            gameController.ChangeObjectInList(key, value);
                            gameController.FillCombo();
                            gameController.ResetWrongAnswers();
                            gameController.DisableHint();
                            SpawnCheckImage(tempObj);
                        }
                    }
                }
            }
            // Runs every frame while the counter is 3, whether or not there was a tap, except when
            // a tap hits one of the ignored names above.
            gameController.ComboByTime();
        }
    }

    /// <summary>
    /// Object names must have the form Object_&lt;id&gt;_Left or Object_&lt;id&gt;_Right. The third
    /// part gives the side, and the id builds the partner's name. For "Object_12_Right", substrings
    /// is {"Object","12","Right"} and leftSide becomes "Object_12_Left". A name with fewer than
    /// three parts throws at substrings[2].
    /// </summary>
    public void SpawnCheckImage(GameObject item)
    {
        GameObject cloned;
        string itemName = item.name;
        string rightSide;
        string leftSide;
        char delimiter = '_';
        string[] substrings = itemName.Split(delimiter);
        if (substrings[2] == "Right")
        {
            rightSide = item.name;
            leftSide = "Object_" + substrings[1] + "_Left";
        }
        else
        {
            // Any third part other than "Right" is treated as the left side.
            rightSide = "Object_" + substrings[1] + "_Right";
            leftSide = item.name;
        }
        // itemLeft holds the left object and itemRight the right one. Each check mark goes on the
        // canvas that matches its object's side.
        GameObject itemLeft = GameObject.Find(leftSide);
        GameObject itemRight = GameObject.Find(rightSide);

        // The first check goes on the right canvas. SetParent with false keeps the clone's local
        // values, and the scale is then set to 0.8.
        cloned = Instantiate(checker) as GameObject;
        cloned.transform.SetParent(canvasRight.transform, false);
        cloned.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        // InverseTransformPoint converts the right object's world position into the canvas's local
        // space, and that result becomes the anchored position.
        cloned.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(itemRight.transform.position);
        cloned.SetActive(true);
        // Sibling index 0 makes the check the first child of the canvas, so it draws beneath later
        // siblings.
        cloned.transform.SetSiblingIndex(0);
        // Both colliders of the pair are switched off here, the left one after the first clone and
        // the right one after the second. This is what prevents repeat scoring.
        itemLeft.collider2D.enabled = false;

        // The second clone repeats the same steps on the left canvas at the left object's
        // position.
        cloned = Instantiate(checker) as GameObject;
        cloned.transform.SetParent(canvasLeft.transform, false);
        cloned.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        cloned.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(itemLeft.transform.position);
        cloned.SetActive(true);
        cloned.transform.SetSiblingIndex(0);
        itemRight.collider2D.enabled = false;

    }

    /// <summary>
    /// Moves the shared bingo effect onto the canvas of the tapped side, plays its animation at the
    /// object's position, and labels it with the current combo multiplier. The result parameter is
    /// not read.
    /// </summary>
    void SetBingo(string result, GameObject item)
    {
        string itemName = item.name;
        Debug.Log(itemName);
        char delimiter = '_';
        string[] substrings = itemName.Split(delimiter);
        // If the third part is neither "Right" nor "Left", the bingo keeps its current parent.
        // This SetParent keeps the world position, which is overwritten below anyway.
        if (substrings[2] == "Right")
        {
            gameController.bingos.bingo.transform.SetParent(canvasRight.transform);
        }
        else if (substrings[2] == "Left")
        {
            gameController.bingos.bingo.transform.SetParent(canvasLeft.transform);
        }
        // Layer 0 is sampled so that a bingo that is already playing can be rewound.
        stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
        // When the animator is already in the bingo state, Play with normalized time 0 restarts it
        // from the beginning. The Play call after this block runs in both cases.
        if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
        {
            // If we're already in the state, but want to restart it from the beginning.
            gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
        }
        gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
        // The position is set in world space after reparenting, so the effect appears on the
        // tapped object.
        gameController.bingos.bingo.transform.position = item.transform.position;

        // The flags are tested from 2x upward, and the first true one sets the label; if none is
        // set the label reads "X1". If combo2x and combo3x were both true, the label would be
        // "X2".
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
