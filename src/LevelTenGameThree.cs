/*
 * Runs one round of a two-view hidden-object game, game 3 of level ten, with the same scene shown
 * through a left and a right camera. The player clicks objects whose picture has been hidden on
 * one side. Start moves both cameras to a random horizontal spot, nudges the left camera by an
 * offset that depends on the screen aspect, and sets every object's translated word. It then
 * schedules StartGame, which disables all colliders, builds the controller's name-to-word
 * dictionary and calls RemoveFromScreen to pick pairs, hide one picture of each pair and enable
 * their colliders. After that, Update polls clicks, checks for a win and lets the controller pause
 * on wrong answers, all gated by Variables.startGame and by
 * GeneralSettings.world2GameNumberInLevel[8] being 3.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class LevelTenGameThree : MonoBehaviour
{
    /// <summary>
    /// Shared level controller: this script reads its score text, dictionary, item labels, bingo
    /// and combo objects, and calls its raycast, scoring, collider and menu methods.
    /// </summary>
    public GameControllerLevelTen gameController;
    /// <summary>
    /// Left-side copies of the scene objects, paired with the right array by index. Start writes
    /// indices 0 to 44 of both arrays, so each needs at least 45 entries. StartGame also walks the
    /// right array using the left array's length.
    /// </summary>
    public GameObject[] hiddenObjectsInThisGame_left;
    public GameObject[] hiddenObjectsInThisGame_right;
    List<string> keys; // List of array keys, which are actually strings.
    string clickedOn; // Variable that will store what object was clicked.
    /// <summary>
    /// Set on each find to the found object's hiddenObjectName and passed to ChangeObjectInList
    /// together with value, which gets the same name.
    /// </summary>
    string key;
    string value;
    string test;
    /// <summary>
    /// Score handed to AddScore for every correct find; Start sets it to 10000.
    /// </summary>
    int pointsPerObject;
    /// <summary>
    /// Number of pairs RemoveFromScreen picks and the find count Win waits for; it also appears
    /// after the slash in the score text.
    /// </summary>
    public int numberOfObjects = 5;
    /// <summary>
    /// Indices into both object arrays of the pairs picked by RemoveFromScreen, one slot per pick.
    /// </summary>
    int[] randomNumber = new int[5]; //Number of objects
    /// <summary>
    /// Template cloned twice by SpawnCheckImage, once onto each canvas, to mark a found pair.
    /// </summary>
    public GameObject checker;
    /// <summary>
    /// Parent canvases for the check marks and for the bingo effect on each side.
    /// </summary>
    public GameObject canvasLeft;
    public GameObject canvasRight;
    /// <summary>
    /// Holds the bingo animator's layer-0 state that SetBingo reads before replaying the animation.
    /// </summary>
    AnimatorStateInfo stateInfo;
    public Camera cameraLeft;
    public Camera cameraRight;
    /// <summary>
    /// X position shared by both cameras. Start rolls it in the range -2.5 to 2.5, so any value set
    /// in the Inspector is overwritten.
    /// </summary>
    public float randomCameraPosition;

    void Start()
    {
        // Start these strings as empty rather than null.
        clickedOn = key = this.value = string.Empty;
        pointsPerObject = 10000;
        // With the default of 5 objects this shows "0 / 5" until the first find.
        gameController.scoreText.text = "0 / " + numberOfObjects;
        // Both views move by the same random amount, so each round the pair of views looks at a
        // different stretch of the scene.
        randomCameraPosition = Random.Range(-2.5f, 2.5f);
        cameraLeft.transform.position = new Vector3(randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
        cameraRight.transform.position = new Vector3(randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);
        
        // Only the left camera gets the aspect offset below; the right camera stays exactly at
        // randomCameraPosition.
        float cameraX = cameraLeft.transform.position.x;


        // The tests run top to bottom and the first one that holds wins. An aspect of 1.78
        // subtracts 0.075, 1.65 subtracts 0.06, exactly 1.6 also subtracts 0.06, and 1.5 or
        // anything lower subtracts 0.058. For example, a random position of 1.0 on a 16:9 screen
        // leaves the left camera at x 0.925.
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
        // Only x changes; y and z are copied back from the left camera.
        Vector3 position = new Vector3(cameraX, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
        cameraLeft.transform.position = position;

        // Each left index gets one LanguageManager word. The dictionary in StartGame is built from
        // these left-side values.
        hiddenObjectsInThisGame_left[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.headStatue;
        hiddenObjectsInThisGame_left[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.whiteVase;
        hiddenObjectsInThisGame_left[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.espressoMachine;
        hiddenObjectsInThisGame_left[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.greenTruck;
        hiddenObjectsInThisGame_left[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.trombone;
        hiddenObjectsInThisGame_left[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.toyFrog;
        hiddenObjectsInThisGame_left[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.fryingPan;
        hiddenObjectsInThisGame_left[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.cookingPot;
        hiddenObjectsInThisGame_left[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.stuffedMouseToy;
        hiddenObjectsInThisGame_left[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.scale;
        hiddenObjectsInThisGame_left[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.laptop;
        hiddenObjectsInThisGame_left[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.binoculars;
        hiddenObjectsInThisGame_left[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.oliveOil;
        hiddenObjectsInThisGame_left[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.apple;
        hiddenObjectsInThisGame_left[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.bread;
        hiddenObjectsInThisGame_left[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.wateringCan;
        hiddenObjectsInThisGame_left[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.seagull;
        hiddenObjectsInThisGame_left[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.copier;
        hiddenObjectsInThisGame_left[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.basketball;
        hiddenObjectsInThisGame_left[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.trophy;
        hiddenObjectsInThisGame_left[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.hourglass;
        hiddenObjectsInThisGame_left[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.bonnet;
        hiddenObjectsInThisGame_left[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.dog;
        hiddenObjectsInThisGame_left[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.redToyCar;
        hiddenObjectsInThisGame_left[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.radio;
        hiddenObjectsInThisGame_left[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.womansShoe;
        hiddenObjectsInThisGame_left[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.calculator;
        hiddenObjectsInThisGame_left[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.iron;
        hiddenObjectsInThisGame_left[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.birdie;
        hiddenObjectsInThisGame_left[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.cameraHO;
        hiddenObjectsInThisGame_left[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.americanPie;
        hiddenObjectsInThisGame_left[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.grater;
        hiddenObjectsInThisGame_left[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.pinecone;
        hiddenObjectsInThisGame_left[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.boxingGlove;
        hiddenObjectsInThisGame_left[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.baseball;
        hiddenObjectsInThisGame_left[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.seashell;
        hiddenObjectsInThisGame_left[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.lemons;
        hiddenObjectsInThisGame_left[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.honey;
        hiddenObjectsInThisGame_left[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.pitcher;
        hiddenObjectsInThisGame_left[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.teapot;
        hiddenObjectsInThisGame_left[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.peppermill;
        hiddenObjectsInThisGame_left[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.saltshaker;
        hiddenObjectsInThisGame_left[42].GetComponent<HiddenObject>().translatedWord = LanguageManager.twine;
        hiddenObjectsInThisGame_left[43].GetComponent<HiddenObject>().translatedWord = LanguageManager.olives;
        hiddenObjectsInThisGame_left[44].GetComponent<HiddenObject>().translatedWord = LanguageManager.teaCaddy;


        // The right array gets the same word at each index, so both copies of a pair carry
        // matching text.
        hiddenObjectsInThisGame_right[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.headStatue;
        hiddenObjectsInThisGame_right[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.whiteVase;
        hiddenObjectsInThisGame_right[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.espressoMachine;
        hiddenObjectsInThisGame_right[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.greenTruck;
        hiddenObjectsInThisGame_right[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.trombone;
        hiddenObjectsInThisGame_right[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.toyFrog;
        hiddenObjectsInThisGame_right[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.fryingPan;
        hiddenObjectsInThisGame_right[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.cookingPot;
        hiddenObjectsInThisGame_right[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.stuffedMouseToy;
        hiddenObjectsInThisGame_right[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.scale;
        hiddenObjectsInThisGame_right[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.laptop;
        hiddenObjectsInThisGame_right[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.binoculars;
        hiddenObjectsInThisGame_right[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.oliveOil;
        hiddenObjectsInThisGame_right[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.apple;
        hiddenObjectsInThisGame_right[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.bread;
        hiddenObjectsInThisGame_right[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.wateringCan;
        hiddenObjectsInThisGame_right[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.seagull;
        hiddenObjectsInThisGame_right[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.copier;
        hiddenObjectsInThisGame_right[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.basketball;
        hiddenObjectsInThisGame_right[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.trophy;
        hiddenObjectsInThisGame_right[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.hourglass;
        hiddenObjectsInThisGame_right[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.bonnet;
        hiddenObjectsInThisGame_right[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.dog;
        hiddenObjectsInThisGame_right[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.redToyCar;
        hiddenObjectsInThisGame_right[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.radio;
        hiddenObjectsInThisGame_right[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.womansShoe;
        hiddenObjectsInThisGame_right[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.calculator;
        hiddenObjectsInThisGame_right[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.iron;
        hiddenObjectsInThisGame_right[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.birdie;
        hiddenObjectsInThisGame_right[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.cameraHO;
        hiddenObjectsInThisGame_right[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.americanPie;
        hiddenObjectsInThisGame_right[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.grater;
        hiddenObjectsInThisGame_right[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.pinecone;
        hiddenObjectsInThisGame_right[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.boxingGlove;
        hiddenObjectsInThisGame_right[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.baseball;
        hiddenObjectsInThisGame_right[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.seashell;
        hiddenObjectsInThisGame_right[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.lemons;
        hiddenObjectsInThisGame_right[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.honey;
        hiddenObjectsInThisGame_right[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.pitcher;
        hiddenObjectsInThisGame_right[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.teapot;
        hiddenObjectsInThisGame_right[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.peppermill;
        hiddenObjectsInThisGame_right[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.saltshaker;
        hiddenObjectsInThisGame_right[42].GetComponent<HiddenObject>().translatedWord = LanguageManager.twine;
        hiddenObjectsInThisGame_right[43].GetComponent<HiddenObject>().translatedWord = LanguageManager.olives;
        hiddenObjectsInThisGame_right[44].GetComponent<HiddenObject>().translatedWord = LanguageManager.teaCaddy;

        // Invoke calls StartGame by name after the controller's delay, so renaming that method
        // breaks this call without a compile error.
        Invoke("StartGame", gameController.startGameTime);
    }

    void StartGame()
    {
        // Runs only while this level's game counter is 3. Win raises it to 4, so this game does
        // not set itself up again.
        if (GeneralSettings.world2GameNumberInLevel[8] == 3) //What level / number
        {
            // Turns on the per-frame work in Update.
            Variables.startGame = true;

            // Every collider starts disabled, so no object is clickable until RemoveFromScreen
            // re-enables the picked ones.
            for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
            {
                hiddenObjectsInThisGame_left[i].collider2D.enabled = false;
                hiddenObjectsInThisGame_right[i].collider2D.enabled = false;
            }

            // Replaces any earlier dictionary, sized to the left array. Add throws on a repeated
            // key, so every hiddenObjectName in the left array must be unique.
            gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame_left.Length); //hidden objects in the level.

            for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++) //We fill the directory.
                gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
            // Snapshot of the dictionary keys, used only to fill the four item labels.
            keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);

            // The four item labels show the words for the first four keys in the dictionary's
            // enumeration, so the left array must hold at least four objects.
            gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
            gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
            gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
            gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];
            // Picking must come after the collider loop above, because it only turns chosen
            // colliders back on.
            RemoveFromScreen();
        }
    }

    /// <summary>
    /// Order matters here: FindHiddenObjects raises the found count, and Win sees that new count in
    /// the same frame.
    /// </summary>
    void Update()
    {
        // False before StartGame runs and again once Win fires, so in those periods Update does
        // nothing.
        if (Variables.startGame)
        {
            FindHiddenObjects();
            Win();
            gameController.PauseGameOnFiveWrongAnswers();
        }
    }

    /// <summary>
    /// Picks numberOfObjects distinct pairs whose left copy lies inside the left camera's
    /// horizontal view. For each pair it hides the picture on one side and enables its collider
    /// through the controller.
    /// </summary>
    public void RemoveFromScreen()
    {
        // World-space x of the viewport's left and right edges at the left camera's near plane.
        // Only the x values are used, and only left-side objects are tested against them.
        Vector3 screen_bottom_left = cameraLeft.ViewportToWorldPoint(new Vector3(0f, 0f, cameraLeft.nearClipPlane));
        Vector3 screen_bottom_right = cameraLeft.ViewportToWorldPoint(new Vector3(1f, 0f, cameraLeft.nearClipPlane));

        for (int i = 0; i < numberOfObjects; i++) //We fill randomNumber with int's.
        {
            // Re-roll until the index is not already stored in randomNumber.
            int rnd = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
            while (randomNumber.Contains<int>(rnd))
            {
                rnd = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
            }
            //make sure object is on the screen
            while (!(hiddenObjectsInThisGame_left[rnd].transform.position.x > screen_bottom_left.x + 0.2f) || !(hiddenObjectsInThisGame_left[rnd].transform.position.x < screen_bottom_right.x - 0.2f))
            {
                // Each re-roll also rejects repeats. The loop ends only when an index is both
                // unused and strictly within 0.2 of the edges: with edges at -4 and 4, x must lie
                // between -3.8 and 3.8. At least numberOfObjects objects must sit in that band, or
                // this loop does not end.
                rnd = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
                while (randomNumber.Contains<int>(rnd))
                {
                    rnd = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
                }
                Debug.Log(" is outside screen");
            }

            // Store the index so later picks skip it and the collider loop below can use it.
            randomNumber[i] = rnd;
            Debug.Log("i: " + i);

            // A roll of 1 hides the left copy; any other result hides the right copy.
            if (Randomness.RndRange(1,3) == 1) //Do we turn off left or right item?
            {
                // Deactivates the child at path AnimationHolder/Picture, so every object needs
                // that exact child path or Find returns null.
                hiddenObjectsInThisGame_left[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            }
            else
            {
                hiddenObjectsInThisGame_right[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            }
            
        }

            // The logged word comes from the right copy, which Start gave the same word as its
            // left partner.
            for (int i = 0; i < numberOfObjects; i++) //We enable collider and animation for randomly picked objects.
            {
                Debug.Log("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().translatedWord);
                // Colliders are enabled by hiddenObjectName, looked up through the right-hand
                // object, so both copies of a pair must share the same hiddenObjectName.
                gameController.EnableCollider(hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);
            }
    }

    /// <summary>
    /// Fires once the found count reaches numberOfObjects. It stops play, schedules the high-score
    /// menu, and banks and saves the rewards.
    /// </summary>
    void Win() //we start win routine and increase game number.
    {
        if (GeneralSettings.world2GameNumberInLevel[8] == 3)
        {
            // Exact equality: the count only rises by one per find, so it reaches this value on
            // the last find.
            if (gameController.numberOfHiddenObjects == numberOfObjects)
            {
                // Clearing startGame, together with the counter increment below, keeps this block
                // from running on later frames, so each reward is applied once.
                Variables.startGame = false;
                StartCoroutine(WiatBeforeEnding());

                // Raises the counter from 3 to 4, so the guards in StartGame, FindHiddenObjects
                // and Win no longer match.
                GeneralSettings.world2GameNumberInLevel[8]++;
                GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
                // The controller's pointsSum for this round is added to the level's running total.
                GeneralSettings.world2Points[8] += gameController.pointsSum;

                // Stores the counter, coins and level points under these PlayerPrefs keys; Save
                // writes them to storage right away.
                PlayerPrefs.SetInt("levelTenGameNumber", GeneralSettings.world2GameNumberInLevel[8]);
                PlayerPrefs.SetInt("coins", GeneralSettings.coins);
                PlayerPrefs.SetInt("pointsInLevelTen", GeneralSettings.world2Points[8]);
                PlayerPrefs.Save();
            }
        }
    }

    /// <summary>
    /// Waits 1 second, then Invoke adds 1.1 seconds more, so the high-score menu appears about 2.1
    /// seconds after the win. The coroutine keeps going even though startGame is now false.
    /// </summary>
    IEnumerator WiatBeforeEnding()
    {
        yield return new WaitForSeconds(1f);
        Invoke("CallFinishLevelHolder", 1.1f);
    }

    /// <summary>
    /// Resets the combo before showing the high-score menu. SendMessage calls
    /// FinishHolderInHighScoreMenu by name on the high-score script's object.
    /// </summary>
    void CallFinishLevelHolder()
    {
        gameController.ResetCombo();
        gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
        gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
    }

    /// <summary>
    /// Handles at most one click per frame and counts combo time every frame while game 3 is
    /// active.
    /// </summary>
    void FindHiddenObjects()
    {
        if (GeneralSettings.world2GameNumberInLevel[8] == 3)
        {   
            if (Input.GetMouseButtonDown(0))
            {
                // The collider name hit at the mouse position. The same raycast runs again below,
                // and the click is handled only if both results match.
                clickedOn = gameController.RaycastFunct2D(Input.mousePosition); //result of the click of mouse.

                string result = gameController.RaycastFunct2D(Input.mousePosition); //result of the click of mouse.
                Debug.Log("result: " + result);

                if (clickedOn.Equals(result)) //if same as button somepressed then it's good
                {
                   // A click on either background counts as a wrong answer: true for the left
                   // side, false for the right.
                   if (result.Equals("BackgroundLeft") || result.Equals("BackgroundRight")) 
                    {
                        Debug.Log("background: ");
                        if (result.Equals("BackgroundLeft"))
                            gameController.WrongAnswer(true);
                        else
                            gameController.WrongAnswer(false);
                    }
                   else
                   {
                       // Clicks on UI buttons, on nothing (empty name) or on the side colliders
                       // are ignored. This return also skips ComboByTime for that frame.
                       if (result.Equals("Buttons") || result.Equals("BuyCoins") 
                           || result.Equals("ButtonPause") || result.Equals("ButtonHint") 
                           || result.Equals(string.Empty) || result.Equals("ColliderLeft") || result.Equals("ColliderRight")) 
                       {
                            Debug.Log("other: ");
                            return;
                       }
                                   
                        Debug.Log("object: ");
                        // Looks up the object by name, so scene object names must be unique for
                        // the right object to be found.
                        GameObject item = GameObject.Find(result);
                        // Colliders are only on for picked pairs, and SpawnCheckImage turns both
                        // copies off after a find, so each pair can score only once.
                        if (item.collider2D.enabled)
                        {
                            SetBingo(result, item);
                            // Raised here so that Win, which runs next in the same Update, can
                            // compare it with numberOfObjects.
                            gameController.numberOfHiddenObjects++;
                            gameController.scoreText.text = gameController.numberOfHiddenObjects + " / " + numberOfObjects;
                            gameController.AddScore(pointsPerObject);

                            // key and value both receive the object's hiddenObjectName before
                            // going to ChangeObjectInList.
                            key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
                            value = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
                            gameController.ChangeObjectInList(key, value);

                            gameController.FillCombo();
                            gameController.ResetWrongAnswers();
                            gameController.DisableHint();
                            // Runs last; it places the check marks and disables the colliders on
                            // both copies.
                            SpawnCheckImage(item);
                        }

                    }
                }
            }
            // Runs every frame while game 3 is active, not only on clicks.
            gameController.ComboByTime(); //counting time to set a new combos.
        }
    }

    /// <summary>
    /// Marks a found pair on both canvases and disables both of its colliders, working out the
    /// partner object from the clicked object's name.
    /// </summary>
    public void SpawnCheckImage(GameObject item)
    {
        GameObject checkerObject;

        string str = item.name;
        string LeftRight;
        
        string nameRight;
        string nameLeft;

        char delimiter = '_';
        // Names must look like Object_<id>_<side>, with at least three underscore-separated parts.
        // For example, "Object_12_Right" splits into Object, 12 and Right, and the partner becomes
        // "Object_12_Left". Any third part other than Right is treated as the left copy.
        string[] nameArray = str.Split(delimiter);

        //determine which one side item we found previously.
        if (nameArray[2] == "Right")
        {
            LeftRight = "Left";
            nameRight = item.name;
            nameLeft = "Object_" + nameArray[1] + "_" + LeftRight;
        }
        else
        {
            LeftRight = "Right";
            nameLeft = item.name;
            nameRight = "Object_" + nameArray[1] + "_" + LeftRight;
        }
                                            
        //determine which one is left and right.
        GameObject itemRight = GameObject.Find(nameRight);
        // GameObject.Find returns only active objects, so both copies of the pair must be active
        // in the scene.
        GameObject itemLeft = GameObject.Find(nameLeft);

        // First mark: cloned onto the right canvas and placed at the right copy's world position
        // converted into that canvas's local space.
        checkerObject = Instantiate(checker) as GameObject;
        checkerObject.transform.SetParent(canvasRight.transform, false);
        checkerObject.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        checkerObject.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(itemRight.transform.position);
        checkerObject.SetActive(true);
        // Sibling index 0 draws the mark first, behind the canvas's other children.
        checkerObject.transform.SetSiblingIndex(0);
        // The left collider is disabled here and the right one below, so neither copy responds to
        // further clicks.
        itemLeft.collider2D.enabled = false;

        // Second mark: the same steps on the left canvas at the left copy's position.
        checkerObject = Instantiate(checker) as GameObject;
        checkerObject.transform.SetParent(canvasLeft.transform, false);
        checkerObject.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        checkerObject.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(itemLeft.transform.position);
        checkerObject.SetActive(true);
        checkerObject.transform.SetSiblingIndex(0);
        itemRight.collider2D.enabled = false;
    }
    
    /// <summary>
    /// Moves the shared bingo effect onto the clicked side's canvas, restarts its animation at the
    /// clicked object, and labels it with the current combo multiplier.
    /// </summary>
    void SetBingo(string result, GameObject item)
    {
        string str = item.name;
        
        char delimiter = '_';
        string[] nameArray = str.Split(delimiter);

        Debug.Log(str);

        // Reparents the bingo effect by the side in the name; a third part that is neither Right
        // nor Left leaves its parent unchanged.
        if (nameArray[2] == "Right")
        {
            gameController.bingos.bingo.transform.SetParent(canvasRight.transform);
        }
        else if (nameArray[2] == "Left")
        {
            gameController.bingos.bingo.transform.SetParent(canvasLeft.transform);
        }

         // If the bingo state is already playing, play it again from normalized time 0 so a quick
         // second find restarts the effect.
         stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
         if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
         {
             gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0);
         }
        
         // Starts the bingo state on the animator; the branch above only handles the case where it
         // was already playing.
         gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);

        // Uses the clicked object's world position, set after reparenting so the new parent does
        // not shift it.
        gameController.bingos.bingo.transform.position = item.transform.position;

        // The first true flag in the order 2x, 3x, 4x, 5x, 6x sets the label, so if combo3x and
        // combo4x are both true the label reads X3. If no flag is set, the label reads X1.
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
