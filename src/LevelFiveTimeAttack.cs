/*
 * Runs a timed level-five round on two paired scenes, left and right, each with its own camera.
 * Start shifts both cameras to one random x and nudges the left one by aspect ratio. It then gives
 * every hidden object its translated word and schedules StartTimeAttackMode, which builds the
 * shared name-to-word dictionary, fills four list labels and calls RemoveFromScreen.
 * RemoveFromScreen picks the objects for the round and hides the picture on one side of each. From
 * then on, Update polls clicks through FindHiddenObjects, which credits hits and marks both
 * copies, and WinTimeAttack ends the round on timeout or once every object is found. State is
 * shared through gameControllerTA and the static Variables and GeneralSettings, using slot 8 of
 * GeneralSettings' arrays.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class LevelFiveTimeAttack : MonoBehaviour
{
    public GameControllerLevelFive gameControllerTA;
    /// <summary>
    /// Left and right arrays are matched by index: entry i on each side gets the same word, and
    /// RemoveFromScreen and StartTimeAttackMode index both arrays with the same i. Start writes
    /// indices 0 to 44, so each array needs at least 45 entries.
    /// </summary>
    public GameObject[] hiddenObjectsInThisGame_left;
    public GameObject[] hiddenObjectsInThisGame_right;
    /// <summary>
    /// Key order of the dictionary after shuffling; StartTimeAttackMode reads its first four keys
    /// for the list labels, so the dictionary must hold at least four entries.
    /// </summary>
    List<string> keys;
    /// <summary>
    /// Name returned by the raycast for the current click; FindHiddenObjects compares it with a
    /// second raycast made at the same position in the same frame.
    /// </summary>
    string clickedOn;
    string key;
    string value;
    string test;

    /// <summary>
    /// Indices of the objects chosen by RemoveFromScreen for this round. Its length of 7 caps
    /// numberOfObjects: RemoveFromScreen writes randomNumber[i] for i up to numberOfObjects - 1, so
    /// a larger inspector value runs past the array.
    /// </summary>
    private int[] randomNumber = new int[7];
    /// <summary>
    /// Number of objects to find. It is the target in the score text and the count that
    /// WinTimeAttack treats as a win.
    /// </summary>
    public int numberOfObjects = 7;
    /// <summary>
    /// Score passed to AddScore for each correct hit; Start sets it to 10000.
    /// </summary>
    int pointsPerObject;
    AnimatorStateInfo stateInfo;
    public GameObject checker;
    public GameObject canvasLeft;
    public GameObject canvasRight;

    public Camera cameraLeft;
    public Camera cameraRight;
    /// <summary>
    /// Shared x offset for both cameras, drawn in Start from -2.5 to 2.5 so each round frames the
    /// scenes slightly differently.
    /// </summary>
    public float randomCameraPosition;
//----------
    // Use this for initialization
    void Start()
    {
        // Clears the click bookkeeping so the first comparisons in FindHiddenObjects work on empty
        // strings rather than null.
        clickedOn = key = value = string.Empty;
        pointsPerObject = 10000;
        // The counter starts as "0 / 7" with the default of seven objects; FindHiddenObjects
        // rewrites it after each hit.
        gameControllerTA.scoreText.text = "0 / " + numberOfObjects;

        randomCameraPosition = Random.Range(-2.5f, 2.5f);

        // Both cameras get the same random x and keep their own y and z, so the two scenes start
        // aligned before the left one is adjusted.
        cameraLeft.transform.position = new Vector3(randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
		cameraRight.transform.position = new Vector3(randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);

		//------fix left camera position for aspect ratio
		float XPosition = cameraLeft.transform.position.x;

		// Branches are checked from widest to narrowest aspect, and the first match wins. 16:9
		// (about 1.78) takes the first branch and 15:9 (about 1.67) the second. 16:10 is exactly
		// 1.6, so it fails "> 1.6" and lands in the third. 3:2 (1.5) lands in the fourth and 4:3
		// (about 1.33) in the fifth. Anything at or below 1.3 falls to the last branch.
		if(Camera.main.aspect > 1.7f)
		{
			Debug.Log("16:9");
			// Worked example: with randomCameraPosition 1.0 on a 16:9 screen, the left camera ends
			// at x 0.925 while the right camera stays at 1.0.
			XPosition -= .075f;
		}
		else if(Camera.main.aspect > 1.6f)
		{
			Debug.Log("15:9");
			XPosition -= .06f;
		}
		else if(Camera.main.aspect >= 1.6f)
		{
			Debug.Log("16:10");
			XPosition -= .06f;
		}
		else if(Camera.main.aspect >= 1.5f)
		{
			Debug.Log("3:2");
			XPosition -= .058f;
		}
		else if(Camera.main.aspect > 1.3f)
		{
			Debug.Log("4:3");
			XPosition -= .058f;
		}
		else
		{
			Debug.Log("unknown aspect");
			XPosition -= .058f;
		}
		// Only the left camera receives the aspect offset; y and z are carried over unchanged.
		Vector3 cameraPosition = new Vector3(XPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
		cameraLeft.transform.position = cameraPosition;

        // left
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

        //right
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

        // Invoke calls StartTimeAttackMode by name after gameControllerTA.startGameTime seconds,
        // so renaming that method without changing this string stops the round from starting.
        Invoke("StartTimeAttackMode", gameControllerTA.startGameTime);
    }
    //----------

    void StartTimeAttackMode()
    {
        // Slot 8 of gameNumberInLevel gates this mode; unless it equals 1, nothing is set up and
        // Variables.startGame is left as it was, so Update does no round work.
        if (GeneralSettings.gameNumberInLevel[8] == 1)
        {
            // Setting startGame here lets Update begin polling. RemoveFromScreen runs later in
            // this same call, and Update runs in a later frame, so the objects are chosen before
            // the first click is handled.
            Variables.startGame = true;

            // All colliders on both sides are switched off first. A click only counts in
            // FindHiddenObjects when the hit object's collider is enabled, so objects stay
            // unclickable unless something re-enables them later. The loop runs to the left
            // array's length and indexes the right array too, so the right array must be at least
            // as long.
            for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
            {
                hiddenObjectsInThisGame_left[i].collider2D.enabled = false;
                hiddenObjectsInThisGame_right[i].collider2D.enabled = false;
            }

            // The dictionary maps each left object's hiddenObjectName to its translated word. Add
            // throws if two objects share a hiddenObjectName, so names must be unique.
            gameControllerTA.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame_left.Length);

            for (var i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
            {
                gameControllerTA.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
            }

            // The shuffled result replaces the dictionary, and keys captures its key order right
            // after, so the four labels show whichever entries come first after shuffling.
            gameControllerTA.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameControllerTA.hiddenObjectsDictionary);
            keys = new List<string>(gameControllerTA.hiddenObjectsDictionary.Keys);

            gameControllerTA.items.item1text.text = gameControllerTA.hiddenObjectsDictionary[keys[0]];
            gameControllerTA.items.item2text.text = gameControllerTA.hiddenObjectsDictionary[keys[1]];
            gameControllerTA.items.item3text.text = gameControllerTA.hiddenObjectsDictionary[keys[2]];
            gameControllerTA.items.item4text.text = gameControllerTA.hiddenObjectsDictionary[keys[3]];

            // Runs last, after colliders are off and the dictionary exists, so the objects chosen
            // here start from that state.
            RemoveFromScreen();
        }
    }

    /// <summary>
    /// While a round runs, each frame handles a click first, then checks for the end, then checks
    /// the wrong-answer pause. That order means a hit that completes the set is counted and ends
    /// the round in the same frame.
    /// </summary>
    void Update()
    {
        if (Variables.startGame)
        {
            FindHiddenObjects();
            WinTimeAttack();
            gameControllerTA.PauseGameOnFiveWrongAnswers();
        }
    }

    public void RemoveFromScreen()
    {
        // Viewport points (0,0) and (1,0) of the left camera give the world x of its left and
        // right screen edges. Both bounds come from cameraLeft and are only compared against left
        // objects.
        Vector3 screenLeftWorldPoint = cameraLeft.ViewportToWorldPoint(new Vector3(0, 0, cameraLeft.nearClipPlane));
        Vector3 screenRightWorldPoint = cameraLeft.ViewportToWorldPoint(new Vector3(1, 0, cameraLeft.nearClipPlane));
      
        // For each slot, draws an index not already stored in randomNumber. It then redraws, again
        // avoiding stored indices, until the left object at that index lies more than 0.2 world
        // units inside both screen edges.
        for (int i = 0; i < numberOfObjects; i++)
        {
            int rand = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
            while (randomNumber.Contains(rand))
            {
                rand = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
            }
            // The loop continues while the candidate is at or past either 0.2 margin. For example,
            // with edges at x -3 and 3, an object at x 2.9 is redrawn, while one at x 1.5 is kept.
            while(!(hiddenObjectsInThisGame_left[rand].transform.position.x > screenLeftWorldPoint.x+0.2f) || !(hiddenObjectsInThisGame_left[rand].transform.position.x < screenRightWorldPoint.x-0.2f))
            {
                rand = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length); 
                while (randomNumber.Contains(rand))
                {
                    rand = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
                }
				Debug.Log (" is outside screen");
            }
         
            // The index is stored only after it passes both checks, so later slots treat it as
            // taken.
            randomNumber[i] = rand;
            Debug.Log("i: " + i);
            // When RndRange(1, 3) returns 1, the left copy's picture is hidden; otherwise the
            // right copy's. The object itself and its collider stay active, and only the child at
            // "AnimationHolder/Picture" is switched off.
            if (Randomness.RndRange(1, 3) == 1)
            {
                hiddenObjectsInThisGame_left[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            }
            else
            {
                hiddenObjectsInThisGame_right[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            }

        }
        // A second pass runs once all slots are filled. It passes each chosen right object's
        // hiddenObjectName to EnableCollider, which is the step after StartTimeAttackMode switched
        // every collider off.
        for (int i = 0; i < numberOfObjects; i++)
        {
            Debug.Log("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().translatedWord);
            gameControllerTA.EnableCollider(hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);
        }
    }

    //--------
    void WinTimeAttack()
    {
        // The round ends on whichever comes first: the controller's TimeInt reaching 0, or the
        // found count reaching numberOfObjects. Both endings pay out and save in the same way.
        if (GeneralSettings.gameNumberInLevel[8] == 1)
        {
            if (gameControllerTA.TimeInt == 0)
            {
                print("time int < 0: ");
                // Clearing startGame stops Update from calling this method again, so the coins and
                // points below are added only once per round.
                Variables.startGame = false;
                StartCoroutine(WiatBeforeEnding());

                // Adds the fixed end-of-level coins and this round's pointsSum to slot 8. The
                // totals are then written to PlayerPrefs under "coins" and "pointsInLevelFiveTA"
                // and flushed with Save.
                GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
                GeneralSettings.points[8] += gameControllerTA.pointsSum;
                PlayerPrefs.SetInt("coins", GeneralSettings.coins);
                PlayerPrefs.SetInt("pointsInLevelFiveTA", GeneralSettings.points[8]);
                PlayerPrefs.Save();
            }
            else if (gameControllerTA.numberOfHiddenObjects == numberOfObjects)
            {
                Variables.startGame = false;
                StartCoroutine(WiatBeforeEnding());

                GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
                GeneralSettings.points[8] += gameControllerTA.pointsSum;
                PlayerPrefs.SetInt("coins", GeneralSettings.coins);
                PlayerPrefs.SetInt("pointsInLevelFiveTA", GeneralSettings.points[8]);
                PlayerPrefs.Save();
            }
        }
    }

    /// <summary>
    /// Waits one second, then schedules CallFinishLevelHolder 1.1 seconds later, so the high score
    /// menu appears about 2.1 seconds after the round ends.
    /// </summary>
    IEnumerator WiatBeforeEnding()
    {
        yield return new WaitForSeconds(1.0f);
        Invoke("CallFinishLevelHolder", 1.1f);
    }

    void CallFinishLevelHolder()
    {
        // Resets the combo, opens the high score menu, and then messages its script. With
        // RequireReceiver, Unity logs an error if no component on that object has a
        // FinishHolderInHighScoreMenu method.
        gameControllerTA.ResetCombo();
        gameControllerTA.menuManager.ShowMenu(gameControllerTA.menus.highScoreMenu);
        gameControllerTA.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu", SendMessageOptions.RequireReceiver);
    }
    //--------

    void FindHiddenObjects()
    {
        // Called every frame of a running round. Clicks are handled on the frame the left mouse
        // button goes down, and ComboByTime runs at the end of each call unless an ignored target
        // returned early.
        if (GeneralSettings.gameNumberInLevel[8] == 1)
        {
            if (Input.GetMouseButtonDown(0))
            {
                // Raycasts twice at the same mouse position and proceeds only when both results
                // are equal.
                clickedOn = gameControllerTA.RaycastFunct2D(Input.mousePosition);
                string result = gameControllerTA.RaycastFunct2D(Input.mousePosition);
                Debug.Log("result: " + result);
                if (clickedOn.Equals(result))
                {
                    // A click on bare background counts as a wrong answer, and the boolean tells
                    // WrongAnswer which side was clicked: true for the left background, false for
                    // the right.
                    if (result.Equals("BackgroundLeft") || result.Equals("BackgroundRight"))
                    {
                        Debug.Log("background: ");
                        if (result.Equals("BackgroundLeft"))
                        {
                            gameControllerTA.WrongAnswer(true);
                        }
                        else
                        {
                            gameControllerTA.WrongAnswer(false);
                        }
                    }
                    else if (result.Equals("Buttons") || result.Equals("BuyCoins") || result.Equals("ButtonPause") || result.Equals("ButtonHint") 
						|| result.Equals(string.Empty) || result.Equals("ColliderLeft") || result.Equals("ColliderRight"))
                    {
                        Debug.Log("other: ");
                        return;
                    }
                    else
                    {
                        Debug.Log("object: ");
                        // Any other result is treated as the name of a scene object and looked up
                        // with GameObject.Find. The raycast must therefore return names that Find
                        // can resolve, or objectHit is null.
                        GameObject objectHit = GameObject.Find(result);
                        // The enabled-collider check decides whether a hit counts. SpawnCheckImage
                        // disables both copies' colliders after a hit, so clicking the same pair
                        // again is not credited twice.
                        if (objectHit.collider2D.enabled)
                        {
                            SetBingo(result, objectHit);

                            gameControllerTA.numberOfHiddenObjects++;
                            // Updates the counter text, for example "3 / 7" after the third hit.
                            // WinTimeAttack compares the same count with numberOfObjects.
                            gameControllerTA.scoreText.text = gameControllerTA.numberOfHiddenObjects + " / " + numberOfObjects;
                            gameControllerTA.AddScore(pointsPerObject);

                            key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
                            value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;
                            // Passes the found object's name and word to the controller's
                            // ChangeObjectInList.
                            gameControllerTA.ChangeObjectInList(key, value);

                            gameControllerTA.FillCombo();

                            //resetuj wrongAnswers
                            gameControllerTA.ResetWrongAnswers();
                            gameControllerTA.DisableHint();

                            // Runs last, after scoring, and disables both colliders, which ends
                            // further credit for this pair.
                            SpawnCheckImage(objectHit);
                        }
                    }
                }
            }
            gameControllerTA.ComboByTime();
        }
    }


    /// <summary>
    /// Places a checkmark on both copies of a found object and disables both colliders. The pair is
    /// matched by name, so objects must be named "Object_&lt;id&gt;_Left" and
    /// "Object_&lt;id&gt;_Right" with no extra underscores in the id.
    /// </summary>
    public void SpawnCheckImage(GameObject item)
    {
        GameObject check;
        string name = item.name;
        string rightObjectName;
        string leftObjectName;

        char delimiter = '_';
        // For example, "Object_12_Right" splits into "Object", "12" and "Right", giving
        // "Object_12_Left" as its partner. A name with fewer than three parts throws when
        // nameParts[2] is read.
        string[] nameParts = name.Split(delimiter);
        if (nameParts[2] == "Right")
        {
            rightObjectName = item.name;
            // Any third part other than "Right" is treated as the left copy.
            leftObjectName = "Object_" + nameParts[1] + "_Left";
        }
        else
        {
            rightObjectName = "Object_" + nameParts[1] + "_Right";
            leftObjectName = item.name;
        }

        // itemL holds the Left object and itemR the Right one. Each checkmark is placed over the
        // object on its canvas's side, and the collider of each object is then disabled.
        GameObject itemL = GameObject.Find(leftObjectName);
        GameObject itemR = GameObject.Find(rightObjectName);

        check = Instantiate(checker) as GameObject;
        // Parenting with worldPositionStays false keeps the prefab's local setup under the canvas.
        // The object's world position is then converted into that canvas's local space to place
        // the mark.
        check.transform.SetParent(canvasRight.transform, false);
        check.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        check.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(itemR.transform.position);
        check.SetActive(true);
        // Sibling index 0 moves the checkmark to the front of the canvas's child list, so later
        // siblings draw over it.
        check.transform.SetSiblingIndex(0);

        itemL.collider2D.enabled = false;

       
        check = Instantiate(checker) as GameObject;
        // The second checkmark goes on the left canvas over the left copy, using the same scale
        // and placement steps as the right one.
        check.transform.SetParent(canvasLeft.transform, false);
        check.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        check.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(itemL.transform.position);
        check.SetActive(true);
        check.transform.SetSiblingIndex(0);
        
        itemR.collider2D.enabled = false;
    }

    /// <summary>
    /// Moves the shared bingo effect onto the canvas of the side that was clicked, places it on the
    /// item, restarts its animation, and sets the multiplier label from the controller's combo
    /// flags.
    /// </summary>
    void SetBingo(string result, GameObject item)
    {
        string itemName = item.name;
        Debug.Log(itemName);
        char delimiter = '_';
        string[] itemNameTable = itemName.Split(delimiter);

        // Reads the side from the third name part. If the part is neither "Right" nor "Left", the
        // bingo keeps its current parent.
        if (itemNameTable[2] == "Right")
        {
			gameControllerTA.bingos.bingo.transform.SetParent(canvasRight.transform); 
        }
        else if (itemNameTable[2] == "Left")
        {
			gameControllerTA.bingos.bingo.transform.SetParent(canvasLeft.transform); 
        }

		// If the animator's layer 0 is already in the bingo state, Play at normalized time 0 jumps
		// it back to the start, so rapid hits replay the effect from the beginning.
		stateInfo = gameControllerTA.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
		if (stateInfo.nameHash == gameControllerTA.bingos.bingoStateHash)
		{
			gameControllerTA.bingos.bingoAnimator.Play(gameControllerTA.bingos.bingoStateHash, -1, 0f);
		}
		gameControllerTA.bingos.bingoAnimator.Play(gameControllerTA.bingos.bingoStateHash);
		gameControllerTA.bingos.bingo.transform.position = item.transform.position;
		// The flags are tested in order from 2x up to 6x, and the first one set decides the label.
		// With no flag set, the label reads "X1".
		if (gameControllerTA.combos.combo2x)
		{
			gameControllerTA.bingos.bingoMultiplierText.text = "X2";
		}
		else if (gameControllerTA.combos.combo3x)
		{
			gameControllerTA.bingos.bingoMultiplierText.text = "X3";
		}
		else if (gameControllerTA.combos.combo4x)
		{
			gameControllerTA.bingos.bingoMultiplierText.text = "X4";
		}
		else if (gameControllerTA.combos.combo5x)
		{
			gameControllerTA.bingos.bingoMultiplierText.text = "X5";
		}
		else if (gameControllerTA.combos.combo6x)
		{
			gameControllerTA.bingos.bingoMultiplierText.text = "X6";
		}
		else
		{
			gameControllerTA.bingos.bingoMultiplierText.text = "X1";
		}
    }
}
