/*
 * Runs the sixth game of level one, a spot-the-difference round over two mirrored scenes, each
 * seen by its own camera. Start moves both cameras to a shared random x, shifts the left one by
 * screen aspect, gives each paired object its localized word and schedules StartGame. StartGame
 * fills the controller's name-to-word dictionary, then calls RemoveFromScreen to hide one side of
 * several random pairs and enable their colliders. After that, Update polls taps through
 * FindHiddenObjects, which scores a pair, plays the bingo effect and marks both sides, and Win
 * ends the round once the controller's found count reaches numberOfObjects. The shared
 * Variables.startGame flag gates Update, and GeneralSettings.gameNumberInLevel[0] must be 6 for
 * any of it to act.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The two object arrays are parallel: index i on the left and on the right must be the same object
/// as shown in each scene.
/// </summary>
public class LevelOneGameSix : MonoBehaviour
{
    public GameControllerLevelOne gameController;
    /// <summary>
    /// Start writes indices 0 to 40 of both arrays, so each needs at least 41 entries with a
    /// HiddenObject component. Loops bounded by the left length also index the right array.
    /// </summary>
    public GameObject[] hiddenObjectsInThisGame_left;
    public GameObject[] hiddenObjectsInThisGame_right;
    /// <summary>
    /// Number of pairs to find in a round. RemoveFromScreen fills one randomNumber slot per object,
    /// so this must not exceed 7.
    /// </summary>
    public int numberOfObjects = 7;

    /// <summary>
    /// Unused by the methods shown; the tap handler declares its own local result.
    /// </summary>
    List<string> keys;
    /// <summary>
    /// Name returned by the tap raycast. It is compared with a second raycast of the same point
    /// before the tap is handled.
    /// </summary>
    string clickedOn;
    /// <summary>
    /// Name and word of the last found object, passed on to ChangeObjectInList.
    /// </summary>
    string key;
    string value;
    string test;
    /// <summary>
    /// Indices of the chosen pairs. Slots not yet filled hold 0, so index 0 reads as already taken
    /// during every pick.
    /// </summary>
    int[] randomNumber = new int[7];
    /// <summary>
    /// Points passed to AddScore for each find; set in Start.
    /// </summary>
    int pointsPerObject;
    /// <summary>
    /// Used by SetBingo to check whether the bingo animator is already in its bingo state.
    /// </summary>
    AnimatorStateInfo stateInfo;
    /// <summary>
    /// Template copied twice per find, once onto each canvas, to mark the found pair.
    /// </summary>
    public GameObject checker;
    public GameObject canvasLeft;
    public GameObject canvasRight;
    public Camera cameraLeft;
    public Camera cameraRight;

    /// <summary>
    /// Random x in [-2.5, 2.5] shared by both cameras, so the two views frame the same part of the
    /// scene.
    /// </summary>
    public float randomCameraPosition;

    void Start()
    {
        Debug.Log("lenght: " + randomNumber.Length);
        clickedOn = key = value = string.Empty;
        pointsPerObject = 10000;
        // Shows the starting count, for example "0 / 7" with the default.
        gameController.scoreText.text = "0 / " + numberOfObjects;

        randomCameraPosition = Random.Range(-2.5f, 2.5f);
        cameraLeft.transform.position = new Vector3(randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
        cameraRight.transform.position = new Vector3(randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);

        // Only the left camera gets this aspect offset; the right one keeps the shared random x.
        // Example: a random x of 1.0 on a 1.78 screen gives the left camera 0.925 and the right
        // camera 1.0.
        float cameraAdjust = cameraLeft.transform.position.x;
        // Thresholds are tested from widest down, and each screen takes the first one it passes:
        // 16:9 is about 1.78, 3:2 is 1.5 and 4:3 about 1.33.
        if (Camera.main.aspect > 1.7f)
        { //16:9
            Debug.Log("16:9");
            cameraAdjust = cameraAdjust - 0.075f;
        }
        else if (Camera.main.aspect > 1.6f)
        { //15:9
            Debug.Log("15:9");
            cameraAdjust = cameraAdjust - 0.06f;
        }
        else if (Camera.main.aspect >= 1.6f)
        { //16:10
            Debug.Log("16:10");
            
            cameraAdjust = cameraAdjust - 0.06f;
        }
        else if (Camera.main.aspect >= 1.5f)
        { //3:2
            Debug.Log("3:2");
            cameraAdjust = cameraAdjust - 0.058f;
        }
        else if (Camera.main.aspect > 1.3f)
        { //4:3 
            Debug.Log("4:3");
            cameraAdjust = cameraAdjust - 0.058f;
        }
        else
        {
            Debug.Log("unknown aspect");
            cameraAdjust = cameraAdjust - 0.058f;
        }

        var temp = new Vector3( cameraAdjust, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
        // Only x changes here. The word assignments that follow rely on both arrays having the
        // same order: StartGame reads words from the left array, while RemoveFromScreen logs them
        // from the right.
        cameraLeft.transform.position = temp;

        //LEFT
        hiddenObjectsInThisGame_left[ 0].GetComponent<HiddenObject>().translatedWord = LanguageManager.apple;
        hiddenObjectsInThisGame_left[ 1].GetComponent<HiddenObject>().translatedWord = LanguageManager.longMask;
        hiddenObjectsInThisGame_left[ 2].GetComponent<HiddenObject>().translatedWord = LanguageManager.greenFlower;
        hiddenObjectsInThisGame_left[ 3].GetComponent<HiddenObject>().translatedWord = LanguageManager.knocker;
        hiddenObjectsInThisGame_left[ 4].GetComponent<HiddenObject>().translatedWord = LanguageManager.baseballBat;
        hiddenObjectsInThisGame_left[ 5].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenCrate;
        hiddenObjectsInThisGame_left[ 6].GetComponent<HiddenObject>().translatedWord = LanguageManager.chair;
        hiddenObjectsInThisGame_left[ 7].GetComponent<HiddenObject>().translatedWord = LanguageManager.key;
        hiddenObjectsInThisGame_left[ 8].GetComponent<HiddenObject>().translatedWord = LanguageManager.hanger;
        hiddenObjectsInThisGame_left[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenBox;
        hiddenObjectsInThisGame_left[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.grill;
        hiddenObjectsInThisGame_left[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.voleyballBall;
        hiddenObjectsInThisGame_left[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.securityCamera;
        hiddenObjectsInThisGame_left[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.bulblebeeSticker;
        hiddenObjectsInThisGame_left[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.worldMap;
        hiddenObjectsInThisGame_left[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.redVase;
        hiddenObjectsInThisGame_left[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.tinBucket;
        hiddenObjectsInThisGame_left[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.tire;
        hiddenObjectsInThisGame_left[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.table;
        hiddenObjectsInThisGame_left[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.trafficSign;
        hiddenObjectsInThisGame_left[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.brownVase;
        hiddenObjectsInThisGame_left[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.trafficCone;
        hiddenObjectsInThisGame_left[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.mushroom;
        hiddenObjectsInThisGame_left[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.football;
        hiddenObjectsInThisGame_left[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.stool;
        hiddenObjectsInThisGame_left[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.kettlebell;
        hiddenObjectsInThisGame_left[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.skateboard;
        hiddenObjectsInThisGame_left[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.blueBird;
        hiddenObjectsInThisGame_left[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.shovel;
        hiddenObjectsInThisGame_left[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.roundMask;
        hiddenObjectsInThisGame_left[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.stuffedMouseToy;
        hiddenObjectsInThisGame_left[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.fireExtinguisher;
        hiddenObjectsInThisGame_left[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.horseshoe;
        hiddenObjectsInThisGame_left[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.yellowVase;
        hiddenObjectsInThisGame_left[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.blueVase;
        hiddenObjectsInThisGame_left[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.gnome;
        hiddenObjectsInThisGame_left[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.tennisBall;
        hiddenObjectsInThisGame_left[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.stickyNote;
        hiddenObjectsInThisGame_left[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.blueStar;
        hiddenObjectsInThisGame_left[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.scroll;
        hiddenObjectsInThisGame_left[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.cd;

        //RIGHT
        hiddenObjectsInThisGame_right[ 0].GetComponent<HiddenObject>().translatedWord = LanguageManager.apple;
        hiddenObjectsInThisGame_right[ 1].GetComponent<HiddenObject>().translatedWord = LanguageManager.longMask;
        hiddenObjectsInThisGame_right[ 2].GetComponent<HiddenObject>().translatedWord = LanguageManager.greenFlower;
        hiddenObjectsInThisGame_right[ 3].GetComponent<HiddenObject>().translatedWord = LanguageManager.knocker;
        hiddenObjectsInThisGame_right[ 4].GetComponent<HiddenObject>().translatedWord = LanguageManager.baseballBat;
        hiddenObjectsInThisGame_right[ 5].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenCrate;
        hiddenObjectsInThisGame_right[ 6].GetComponent<HiddenObject>().translatedWord = LanguageManager.chair;
        hiddenObjectsInThisGame_right[ 7].GetComponent<HiddenObject>().translatedWord = LanguageManager.key;
        hiddenObjectsInThisGame_right[ 8].GetComponent<HiddenObject>().translatedWord = LanguageManager.hanger;
        hiddenObjectsInThisGame_right[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenBox;
        hiddenObjectsInThisGame_right[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.grill;
        hiddenObjectsInThisGame_right[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.voleyballBall;
        hiddenObjectsInThisGame_right[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.securityCamera;
        hiddenObjectsInThisGame_right[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.bulblebeeSticker;
        hiddenObjectsInThisGame_right[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.worldMap;
        hiddenObjectsInThisGame_right[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.redVase;
        hiddenObjectsInThisGame_right[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.tinBucket;
        hiddenObjectsInThisGame_right[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.tire;
        hiddenObjectsInThisGame_right[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.table;
        hiddenObjectsInThisGame_right[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.trafficSign;
        hiddenObjectsInThisGame_right[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.brownVase;
        hiddenObjectsInThisGame_right[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.trafficCone;
        hiddenObjectsInThisGame_right[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.mushroom;
        hiddenObjectsInThisGame_right[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.football;
        hiddenObjectsInThisGame_right[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.stool;
        hiddenObjectsInThisGame_right[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.kettlebell;
        hiddenObjectsInThisGame_right[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.skateboard;
        hiddenObjectsInThisGame_right[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.blueBird;
        hiddenObjectsInThisGame_right[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.shovel;
        hiddenObjectsInThisGame_right[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.roundMask;
        hiddenObjectsInThisGame_right[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.stuffedMouseToy;
        hiddenObjectsInThisGame_right[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.fireExtinguisher;
        hiddenObjectsInThisGame_right[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.horseshoe;
        hiddenObjectsInThisGame_right[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.yellowVase;
        hiddenObjectsInThisGame_right[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.blueVase;
        hiddenObjectsInThisGame_right[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.gnome;
        hiddenObjectsInThisGame_right[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.tennisBall;
        hiddenObjectsInThisGame_right[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.stickyNote;
        hiddenObjectsInThisGame_right[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.blueStar;
        hiddenObjectsInThisGame_right[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.scroll;
        hiddenObjectsInThisGame_right[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.cd;

        // StartGame is invoked by name after the controller's startGameTime, so the method must
        // keep that exact name.
        Invoke("StartGame", gameController.startGameTime);
    }

    void StartGame()
    {
        // Everything below is skipped unless game 6 is current, and Variables.startGame is then
        // left untouched.
        if (GeneralSettings.gameNumberInLevel[0] == 6)
        {         
            // The rest of this method runs before any Update can see the flag, so the colliders
            // are off and no tap can score until RemoveFromScreen enables the chosen ones.
            Variables.startGame = true;

            // * disable colliders
            for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
            {
                // Both arrays are indexed by the left length, so the right array must be at least
                // as long.
                hiddenObjectsInThisGame_left[i].collider2D.enabled = false;
                hiddenObjectsInThisGame_right[i].collider2D.enabled = false;
            }

            // * fill dictionary with objects
            gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame_left.Length);
            for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
            {
                // Keys are hiddenObjectName values, and Add throws on a duplicate, so every left
                // object needs a distinct name. The map is stored on the controller rather than
                // here.
                gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
            }

            // Copies the keys into a list so the first four can be read by position; this needs at
            // least four objects.
            keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);
            gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
            gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
            gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
            gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];

            // The pairs to find are chosen only after the dictionary exists.
            RemoveFromScreen();
        }
    }

    void Update ()
    {
        // StartGame sets this shared flag and Win clears it; once it is cleared, none of these
        // calls run again.
        if (Variables.startGame)
        {
            // Taps are handled before Win, so a final find is counted and ends the round in the
            // same frame.
            FindHiddenObjects();

            Win();

            // * wrong answers
            gameController.PauseGameOnFiveWrongAnswers();

    }
    }

    public void RemoveFromScreen()
    {
        // Both bounds come from the left camera at its near plane, giving the x of the left and
        // right edges of its view.
        Vector3 screenBoundsLeft = cameraLeft.ViewportToWorldPoint(new Vector3(0, 0, cameraLeft.nearClipPlane)); // bottom left
        Vector3 screenBoundsRight = cameraLeft.ViewportToWorldPoint(new Vector3(1, 0, cameraLeft.nearClipPlane)); // bottom right

        for (int i = 0; i < numberOfObjects; i++)
        {
            // Draws a candidate index into the left array, then redraws until it is not already in
            // randomNumber.
            int random = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);

            while (randomNumber.Contains(random))
            {
                random = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
            }

            // The object must sit inside the left camera's view with a 0.2 margin on each side.
            // Each rejected candidate is replaced by a fresh distinct draw. For example, edges at
            // -3 and 3 accept x in (-2.8, 2.8). Drawing continues until a candidate fits, so at
            // least numberOfObjects eligible indices must exist.
            while (!(hiddenObjectsInThisGame_left[random].transform.position.x > screenBoundsLeft.x + 0.2f && hiddenObjectsInThisGame_left[random].transform.position.x < screenBoundsRight.x - 0.2f))
            {
                random = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
                while (randomNumber.Contains(random))
                {
                    random = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
                }
                Debug.Log(" is outside screen");
            }

            randomNumber[i] = random;

            Debug.Log("i: " + i);
            // Picks the side: a draw of 1 hides the left picture and anything else hides the right
            // one, so the difference shows in only one scene.
            if (Randomness.RndRange(1, 3) == 1)
            {
                // Only the Picture child is deactivated. The object itself stays active, so it can
                // still be found by name and its collider still works.
                hiddenObjectsInThisGame_left[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            }
            else
            {
                hiddenObjectsInThisGame_right[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            }
        }

        for (int i = 0; i < numberOfObjects; i++)
        {
            Debug.Log("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().translatedWord);
            // Colliders are enabled by hiddenObjectName. Both sides share the same name at each
            // index, so taking it from the right array covers the pair.
            gameController.EnableCollider(hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);
        }
    }

    void Win()
    {
        // Checked every frame while the round runs. The controller's numberOfHiddenObjects rises
        // by one for each pair found in FindHiddenObjects.
        if (GeneralSettings.gameNumberInLevel[0] == 6 && gameController.numberOfHiddenObjects == numberOfObjects)
        {
            // Cleared before anything else so Update stops calling Win and the rewards below are
            // added only once.
            Variables.startGame = false;
            // Starts the delayed handover to the high score menu; the saves below run right away,
            // not after it.
            StartCoroutine(WiatBeforeEnding());
            GeneralSettings.gameNumberInLevel[0] = 6;
            // Adds the end-of-level coins and this round's pointsSum to level one's totals, then
            // writes the game number, coins and points to PlayerPrefs and saves them.
            GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
            GeneralSettings.points[0] += gameController.pointsSum;

            PlayerPrefs.SetInt("levelOneGameNumber", GeneralSettings.gameNumberInLevel[0]);
            PlayerPrefs.SetInt("coins", GeneralSettings.coins);
            PlayerPrefs.SetInt("pointsInLevelOne", GeneralSettings.points[0]);
            PlayerPrefs.Save();
        }
    }

    IEnumerator WiatBeforeEnding()
    {
        yield return new WaitForSeconds(1f);
        // After the one-second wait, CallFinishLevelHolder is scheduled by name 1.1 seconds later,
        // about 2.1 seconds after the win in all.
        Invoke("CallFinishLevelHolder", 1.1f);
    }

    void CallFinishLevelHolder()
    {
        gameController.ResetCombo();
        gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
        // SendMessage calls FinishHolderInHighScoreMenu by name on the high score script's
        // GameObject; with default options, a missing receiver logs an error.
        gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
    }

    void FindHiddenObjects()
    {
        if (GeneralSettings.gameNumberInLevel[0] == 6)
        {
            // Only the frame the primary button goes down counts, so holding the button does not
            // score again.
            if (Input.GetMouseButtonDown(0))
            {
                // Both raycasts use the same point in the same frame, and the tap is handled only
                // when the two names match.
                clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
                string result = gameController.RaycastFunct2D(Input.mousePosition);

                if (clickedOn.Equals(result))
                {
                    // A tap on either background is a miss; WrongAnswer gets true for the left
                    // side and false for the right.
                    if (result.Equals("BackgroundLeft") || result.Equals("BackgroundRight"))
                    {
                        if (result.Equals("BackgroundLeft")) gameController.WrongAnswer(true);
                        else gameController.WrongAnswer(false);
                    }

                    else if (result.Equals("Buttons") || result.Equals("BuyCoins") || result.Equals("ButtonPause") || result.Equals("ButtonHint") || result.Equals("BorderLeft") || result.Equals("BorderRight") || result.Equals(string.Empty) || result.Equals("ColliderRight") || result.Equals("ColliderLeft"))
                    {
                        // UI, border, empty and side-collider hits are ignored, and this return
                        // also skips ComboByTime for that frame.
                        return;
                    }

                    else
                    {
                        // Any other hit is taken as an object name. GameObject.Find returns only
                        // active objects, and null when none has the name, so every other hit must
                        // be an active object with a collider.
                        GameObject item = GameObject.Find(result);
                        // Only enabled colliders score. RemoveFromScreen enables the chosen pairs
                        // and SpawnCheckImage turns both sides off after a find, so each pair
                        // scores once.
                        if (GameObject.Find(result).collider2D.enabled)
                        {
                            SetBingo(result, item);
                            // Count, score, key and value are all updated before
                            // ChangeObjectInList, which takes the found name and word. Example:
                            // the third find out of 7 shows "3 / 7".
                            gameController.numberOfHiddenObjects++;
                            gameController.AddScore(pointsPerObject);
                            key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
                            value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;

                            gameController.scoreText.text = gameController.numberOfHiddenObjects + " / " + numberOfObjects;

                            gameController.ChangeObjectInList(key, value);
                            gameController.FillCombo();
                            gameController.ResetWrongAnswers();
                            gameController.DisableHint();
                            // Marks both scenes and disables the pair's colliders as the last
                            // step.
                            SpawnCheckImage(item);
                        }
                    }
                }
            }
            // Runs every frame of game 6, tap or not, except in a frame where an ignored hit
            // returns early.
            gameController.ComboByTime();
        }
    }

    public void SpawnCheckImage(GameObject item)
    {
            GameObject tempGO;

            // Object names must have the form Object_<id>_<side>. For example, "Object_12_Right"
            // splits into Object, 12 and Right, giving the partner "Object_12_Left". A name with
            // fewer than three parts throws.
            string name = item.name;
            string left, right;
            char splitter = '_';

            string[] mySplittedWords = name.Split(splitter);
            // Any third part other than Right is treated as the left object.
            if (mySplittedWords[2] == "Right")
            {
                right = item.name;
                left = "Object_" + mySplittedWords[1] + "_Left";
            }
            else
            {
                right = "Object_" + mySplittedWords[1] + "_Right";
                left = item.name;
            }

            // Both sides are looked up by name, so the partner must be active and named the same
            // way.
            GameObject hiddenObjectLeft = GameObject.Find(left);
            GameObject hiddenObjectRight = GameObject.Find(right);

            tempGO = Instantiate(checker) as GameObject;
            // The mark is parented with worldPositionStays false, then placed at the object's
            // world position converted into the canvas's local space.
            tempGO.transform.SetParent(canvasRight.transform, false);
            tempGO.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
            tempGO.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(hiddenObjectRight.transform.position);
            tempGO.SetActive(true);
            // Moving the mark to the first sibling slot means later children of the canvas draw
            // over it.
            tempGO.transform.SetSiblingIndex(0);
            // Each side's collider is turned off as its mark is placed, so the pair cannot be
            // tapped again.
            hiddenObjectLeft.collider2D.enabled = false;

            tempGO = Instantiate(checker) as GameObject;
            tempGO.transform.SetParent(canvasLeft.transform, false);
            tempGO.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
            tempGO.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(hiddenObjectLeft.transform.position);
            tempGO.SetActive(true);
            tempGO.transform.SetSiblingIndex(0);
            
            hiddenObjectRight.collider2D.enabled = false;
        }

    void SetBingo(string result, GameObject item)
    {
        string name = item.name;
        Debug.Log(name);

        char splitter = '_';

        string[] mySplittedWords = name.Split(splitter);
        // Moves the shared bingo effect under the canvas of the tapped side, keeping its world
        // position. A third name part other than Right or Left leaves its parent unchanged.
        if (mySplittedWords[2] == "Right")
        {
            //canvasRight
            gameController.bingos.bingo.transform.SetParent(canvasRight.transform);
        }
        else if (mySplittedWords[2] == "Left")
        {
            //canvasLeft
            gameController.bingos.bingo.transform.SetParent(canvasLeft.transform);
        }

        stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
        // If the animator is already in the bingo state, the first Play restarts it from time 0;
        // the second Play then keeps it in that state.
        if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
        {
            gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);

        }
        gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
        // The effect is placed on the tapped object after reparenting.
        gameController.bingos.bingo.transform.position = item.transform.position;
        // The first combo flag that is set, checked from 2x up to 6x, picks the label; if none is
        // set, it shows X1.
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
