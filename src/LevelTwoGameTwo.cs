/*
 * Runs one round of a two-panel find-the-difference game, in which the same set of hidden objects
 * appears under a left and a right camera. Start places both cameras at one random horizontal
 * position and nudges the left one by an aspect-dependent offset. It also gives every object on
 * both sides its translated word, then schedules StartGame. StartGame turns off every collider,
 * builds the controller's name-to-word dictionary and calls RemoveFromScreen, which picks the
 * targets, hides each target's picture on one side and enables its colliders. From then on Update
 * polls clicks, checks for a win and lets the controller pause after wrong answers, all through
 * state held in the shared GameControllerLevelTwo and the static Variables and GeneralSettings.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class LevelTwoGameTwo : MonoBehaviour
{

    /// <summary>
    /// Shared controller that holds the score text, item labels, bingo and combo objects, the
    /// hidden-object dictionary and the found count; most game effects go through it.
    /// </summary>
    public GameControllerLevelTwo gameController;

  
    /// <summary>
    /// Parallel arrays: index i on the left and index i on the right must be the same object,
    /// because Start labels them pairwise and RemoveFromScreen hides a picture on one side by the
    /// index picked from the left.
    /// </summary>
    public GameObject[] hiddenObjectsInThisGame_left, hiddenObjectsInThisGame_right;

    /// <summary>
    /// Number of targets per round; RemoveFromScreen stores the picks in the five-slot randomNumber
    /// array, so this must not exceed five.
    /// </summary>
    public int numberOfObjects = 5;
   
    /// <summary>
    /// Dictionary keys copied into a list so the first four can be read by position for the item
    /// labels.
    /// </summary>
    List<string> keys;

    /// <summary>
    /// clickedOn is filled by a raycast on each click, while key and value hold the name and
    /// translated word of the last found object before they go to ChangeObjectInList.
    /// </summary>
    string clickedOn, key, value, test;
    /// <summary>
    /// Base points passed to AddScore for each find; set in Start rather than here.
    /// </summary>
    int pointsPerObject;

    /// <summary>
    /// Indices of the chosen targets; RemoveFromScreen refills it each time it runs.
    /// </summary>
    private int[] randomNumber = new int[5];

    /// <summary>
    /// Snapshot of the bingo animator's layer 0, used in SetBingo to tell whether the bingo
    /// animation is already playing.
    /// </summary>
    AnimatorStateInfo stateInfo;

    /// <summary>
    /// Prefab copied twice per find, once under each canvas, as a check mark over the found object.
    /// </summary>
    public GameObject checker;

    public GameObject canvasLeft, canvasRight;
    public Camera cameraLeft, cameraRight;
    /// <summary>
    /// Public, but Start overwrites it with a new random value each round, so an Inspector value
    /// has no effect.
    /// </summary>
    public float randomCameraPosition;

    void Start()
    {
        // These must start empty, not null, because FindHiddenObjects compares clickedOn with
        // raycast results.
        clickedOn = key = value = string.Empty;
        
        pointsPerObject = 10000;

        // The counter begins at zero found out of numberOfObjects, e.g. "0 / 5"; FindHiddenObjects
        // rewrites it after each find.
        gameController.scoreText.text = "0 / " + numberOfObjects;

        // Both cameras move to the same random x in the range -2.5 to 2.5, so each round frames a
        // different slice of the two scenes.
        randomCameraPosition = Random.Range(-2.5f, 2.5f);

        cameraLeft.transform.position = new Vector3(randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
        cameraRight.transform.position = new Vector3(randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);

        // The offset below starts from the left camera's new x and is applied to the left camera
        // only.
        float calculatedCameraCenter = cameraLeft.transform.position.x;

        // The branches are tested from the widest aspect down, and the first match wins. For
        // example, an aspect of 1.78 takes the first branch, 1.66 the second, 1.5 the fourth and
        // 1.33 the fifth. Anything at or below 1.3 falls to the last branch with the same 0.058
        // offset as 3:2 and 4:3.
        if (Camera.main.aspect > 1.7f)
        {
            Debug.Log("16:9");
            calculatedCameraCenter = calculatedCameraCenter - 0.075f;
        }
        else if (Camera.main.aspect > 1.6f)
        {
            Debug.Log("15:9");
            calculatedCameraCenter = calculatedCameraCenter - 0.06f;
        }
        else if (Camera.main.aspect >= 1.6f)
        {
            // Only an aspect of exactly 1.6 reaches this branch, because anything above 1.6 was
            // taken by the previous one; the offset is the same 0.06.
            Debug.Log("16:10");
            calculatedCameraCenter = calculatedCameraCenter - 0.06f;
        }
        else if (Camera.main.aspect >= 1.5f)
        {
            Debug.Log("3:2");
            calculatedCameraCenter = calculatedCameraCenter - 0.058f;
        }
        else if (Camera.main.aspect > 1.3f)
        {
            Debug.Log("4:3");
            calculatedCameraCenter = calculatedCameraCenter - 0.058f;
        }
        else
        {
            Debug.Log("unknown aspect");
            calculatedCameraCenter = calculatedCameraCenter - 0.058f;
        }

        // Example: a random x of 1.0 at aspect 1.78 leaves the right camera at 1.0 and moves the
        // left one to 0.925.
        Vector3 newCameraPosition = new Vector3(calculatedCameraCenter, cameraLeft.transform.position.y, cameraLeft.transform.position.z);

        cameraLeft.transform.position = newCameraPosition;

        // Both arrays need at least 42 entries, or these fixed indices throw. Each index gets the
        // same word on both sides, so left and right copies of an object show the same label.
        hiddenObjectsInThisGame_right[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.beachBall;
        hiddenObjectsInThisGame_right[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.violin;
        hiddenObjectsInThisGame_right[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.rugbyBall;
        hiddenObjectsInThisGame_right[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.shoppingBag;
        hiddenObjectsInThisGame_right[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.speaker;
        hiddenObjectsInThisGame_right[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.shovel;
        hiddenObjectsInThisGame_right[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.toolbox;
        hiddenObjectsInThisGame_right[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.orangePlate;
        hiddenObjectsInThisGame_right[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.rustyCow;
        hiddenObjectsInThisGame_right[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.golfClub;

        hiddenObjectsInThisGame_right[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.bluePlate;
        hiddenObjectsInThisGame_right[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.vinyl;
        hiddenObjectsInThisGame_right[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.easel;
        hiddenObjectsInThisGame_right[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.pinecone;
        hiddenObjectsInThisGame_right[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.tennisBall;
        hiddenObjectsInThisGame_right[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.book;
        hiddenObjectsInThisGame_right[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.helmet;
        hiddenObjectsInThisGame_right[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.redVase;
        hiddenObjectsInThisGame_right[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.oxygenTank;
        hiddenObjectsInThisGame_right[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.africanMask;

        hiddenObjectsInThisGame_right[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.pacifier;
        hiddenObjectsInThisGame_right[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.oldRadio;
        hiddenObjectsInThisGame_right[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.clock;
        hiddenObjectsInThisGame_right[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.sock;
        hiddenObjectsInThisGame_right[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.lantern;
        hiddenObjectsInThisGame_right[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.teaCaddy;
        hiddenObjectsInThisGame_right[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.number2;
        hiddenObjectsInThisGame_right[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.pigeon;
        hiddenObjectsInThisGame_right[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.keepOutSign;
        hiddenObjectsInThisGame_right[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.paddle;

        hiddenObjectsInThisGame_right[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.toySun;
        hiddenObjectsInThisGame_right[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.wrench;
        hiddenObjectsInThisGame_right[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.cockroach;
        hiddenObjectsInThisGame_right[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.frog;
        hiddenObjectsInThisGame_right[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.baseball;
        hiddenObjectsInThisGame_right[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.snail;
        hiddenObjectsInThisGame_right[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.cameraHO;
        hiddenObjectsInThisGame_right[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.shipScaleModel;
        hiddenObjectsInThisGame_right[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.redBird;
        hiddenObjectsInThisGame_right[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.greenFlower;

        hiddenObjectsInThisGame_right[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.ladybug;
        hiddenObjectsInThisGame_right[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.padlock;
        
        // Mirrors the right-hand assignments index for index; the dictionary built in StartGame
        // reads its words from this left array.
        hiddenObjectsInThisGame_left[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.beachBall;
        hiddenObjectsInThisGame_left[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.violin;
        hiddenObjectsInThisGame_left[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.rugbyBall;
        hiddenObjectsInThisGame_left[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.shoppingBag;
        hiddenObjectsInThisGame_left[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.speaker;
        hiddenObjectsInThisGame_left[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.shovel;
        hiddenObjectsInThisGame_left[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.toolbox;
        hiddenObjectsInThisGame_left[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.orangePlate;
        hiddenObjectsInThisGame_left[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.rustyCow;
        hiddenObjectsInThisGame_left[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.golfClub;

        hiddenObjectsInThisGame_left[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.bluePlate;
        hiddenObjectsInThisGame_left[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.vinyl;
        hiddenObjectsInThisGame_left[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.easel;
        hiddenObjectsInThisGame_left[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.pinecone;
        hiddenObjectsInThisGame_left[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.tennisBall;
        hiddenObjectsInThisGame_left[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.book;
        hiddenObjectsInThisGame_left[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.helmet;
        hiddenObjectsInThisGame_left[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.redVase;
        hiddenObjectsInThisGame_left[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.oxygenTank;
        hiddenObjectsInThisGame_left[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.africanMask;

        hiddenObjectsInThisGame_left[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.pacifier;
        hiddenObjectsInThisGame_left[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.oldRadio;
        hiddenObjectsInThisGame_left[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.clock;
        hiddenObjectsInThisGame_left[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.sock;
        hiddenObjectsInThisGame_left[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.lantern;
        hiddenObjectsInThisGame_left[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.teaCaddy;
        hiddenObjectsInThisGame_left[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.number2;
        hiddenObjectsInThisGame_left[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.pigeon;
        hiddenObjectsInThisGame_left[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.keepOutSign;
        hiddenObjectsInThisGame_left[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.paddle;

        hiddenObjectsInThisGame_left[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.toySun;
        hiddenObjectsInThisGame_left[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.wrench;
        hiddenObjectsInThisGame_left[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.cockroach;
        hiddenObjectsInThisGame_left[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.frog;
        hiddenObjectsInThisGame_left[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.baseball;
        hiddenObjectsInThisGame_left[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.snail;
        hiddenObjectsInThisGame_left[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.cameraHO;
        hiddenObjectsInThisGame_left[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.shipScaleModel;
        hiddenObjectsInThisGame_left[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.redBird;
        hiddenObjectsInThisGame_left[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.greenFlower;

        hiddenObjectsInThisGame_left[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.ladybug;
        hiddenObjectsInThisGame_left[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.padlock;
                
        // Delays the round by the controller's start time; StartGame also rechecks that this is
        // still game 2 of level two before doing anything.
        Invoke("StartGame", gameController.startGameTime);
    }

    private void StartGame()
    {
        // Index 1 holds the current game number in level two; this script only acts when it is
        // game 2, and Win advances the number when the round ends.
        if (GeneralSettings.gameNumberInLevel[1] == 2)
        {
            Variables.startGame = true;

            // The loop runs over the left length and also indexes the right array, so the right
            // array must be at least as long. Every collider starts off, so only the targets that
            // RemoveFromScreen re-enables can be clicked.
            for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
            {
                hiddenObjectsInThisGame_left[i].collider2D.enabled = false;
                hiddenObjectsInThisGame_right[i].collider2D.enabled = false;
            }

            // Keyed by hiddenObjectName; Add throws on a repeated name, so every left object needs
            // a distinct name.
            gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame_left.Length);

            for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
            {
                gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().hiddenObjectName,
                                          hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
            }
        
            keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);
           
            // Needs at least four entries; the first four keys in the dictionary's enumeration
            // order fill the four item labels with their translated words.
            gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
            gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
            gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
            gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];

            // Picking targets last means their colliders are re-enabled after the blanket disable
            // above.
            RemoveFromScreen();
        }
    }

    void Update()
    {

        // Variables.startGame is set by StartGame and cleared by Win, so clicks, the win check and
        // the wrong-answer pause run only while a round is live.
        if (Variables.startGame == true)
        {
            FindHiddenObjects();
            Win();
            gameController.PauseGameOnFiveWrongAnswers();
        }
    }

    public void RemoveFromScreen()
    {


        // Viewport x 0 and 1 at the near plane give the world x of the left camera's left and
        // right edges; only their x values are used below.
        Vector3 leftClippingPane = cameraLeft.ViewportToWorldPoint(new Vector3(0, 0, cameraLeft.nearClipPlane)); // gets the world space of the left
        Vector3 rightClippingPane = cameraLeft.ViewportToWorldPoint(new Vector3(1, 0, cameraLeft.nearClipPlane)); // gets the world space of the right

        // Resets every slot to -1, which is never a valid index, so the Contains checks below do
        // not reject index 0 left over from a previous run.
        for (int i = 0; i < randomNumber.Length; i++)
        {
            randomNumber[i] = -1;
        }

        // Each pass picks one distinct, visible target and hides its picture on one side.
        for (int i = 0; i < numberOfObjects; i++)
        {
            int rndRange = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);

            // Rerolls until the index has not already been chosen this round.
            while (randomNumber.Contains(rndRange))
            {
                rndRange = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
            }

            // Rerolls until the left object's x lies at least 0.2 inside both edges, e.g. with
            // edges at -3 and 3 only x between -2.8 and 2.8 passes. Each reroll keeps the
            // uniqueness check, so the loop ends only if enough unchosen objects lie inside the
            // band.
            while (!((hiddenObjectsInThisGame_left[rndRange].transform.position.x > leftClippingPane.x + 0.2f) && (hiddenObjectsInThisGame_left[rndRange].transform.position.x < rightClippingPane.x - 0.2f)))
            {
                rndRange = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);

                while (randomNumber.Contains(rndRange))
                {
                    rndRange = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
                }

                Debug.Log(" is outside screen");
            }

            // Stored only after both checks pass, so later picks avoid it.
            randomNumber[i] = rndRange;

            Debug.Log("i: " + i);

            // A roll of 1 hides the picture on the left copy and any other value hides it on the
            // right copy, which leaves exactly one visible difference per target.
            int onOffPicture = Randomness.RndRange(1, 3);
            if (onOffPicture == 1)
            {
                hiddenObjectsInThisGame_left[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            }
            else
            {
                hiddenObjectsInThisGame_right[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            }


        }

        // Colliders are enabled by hiddenObjectName rather than by index, so the left and right
        // copies of each object are expected to share the same hiddenObjectName, as the scene assigns.
        for (int i = 0; i < numberOfObjects; i++)
        {
            Debug.Log("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().translatedWord);
            gameController.EnableCollider(hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);

        }
    }

    void Win()
    {

        if (GeneralSettings.gameNumberInLevel[1] == 2)
        {
            // numberOfHiddenObjects is raised by FindHiddenObjects on each find; the round ends
            // when it equals the target count, e.g. 5 of 5.
            if (gameController.numberOfHiddenObjects == numberOfObjects)
            {
                // Cleared first so Update stops calling Win and FindHiddenObjects, and the reward
                // below is granted once.
                Variables.startGame = false;
                StartCoroutine(WiatBeforeEnding());

                // Advancing the game number before saving stores the next game as progress, and it
                // also fails the game 2 guards here and in FindHiddenObjects.
                GeneralSettings.gameNumberInLevel[1]++;

                GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
                GeneralSettings.points[1] += gameController.pointsSum;

                // Persists progress, the coin total and the level-two points so they survive a
                // restart; Save writes them out at once.
                PlayerPrefs.SetInt("levelTwoGameNumber", GeneralSettings.gameNumberInLevel[1]);
                PlayerPrefs.SetInt("coins", GeneralSettings.coins);
                PlayerPrefs.SetInt("pointsInLevelTwo", GeneralSettings.points[1]);
                PlayerPrefs.Save();
            }
        }
    }

    private IEnumerator WiatBeforeEnding()
    {
        // Together with the 1.1 second Invoke below, the high score menu appears about 2.1 seconds
        // after the last find, giving the final bingo time to show.
        yield return new WaitForSeconds(1.0f);
        Invoke("CallFinishLevelHolder", 1.1f);
    }

    void CallFinishLevelHolder()
    {
        gameController.ResetCombo();
        gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
        // RequireReceiver makes Unity log an error if no component on the high score script's
        // object has a FinishHolderInHighScoreMenu method.
        gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu", SendMessageOptions.RequireReceiver);

    }

    void FindHiddenObjects()
    {
        if (GeneralSettings.gameNumberInLevel[1] == 2)
        {
            // Only the frame the primary button goes down counts, so holding the button scores
            // nothing further.
            if (Input.GetMouseButtonDown(0))
            {
                // The controller's raycast returns the name of what lies under the pointer, or an
                // empty string, which the second branch below ignores; both calls use the same
                // mouse position.
                clickedOn = gameController.RaycastFunct2D(Input.mousePosition);

                string result = gameController.RaycastFunct2D(Input.mousePosition);

                Debug.Log("result: " + result);

                if (clickedOn == result)
                {
                    // A click on either background counts as a miss, and the flag tells the
                    // controller which side was clicked.
                    if (result == "BackgroundLeft" || result == "BackgroundRight")
                    {
                        Debug.Log("background: ");
                        
                        if (result == "BackgroundLeft")
                        {
                            gameController.WrongAnswer(true);
                        }
                        else
                        {
                            gameController.WrongAnswer(false);
                        }
                    }
                    else if (result == "Buttons" || result == "BuyCoins" || result == "ButtonPause" || result == "ButtonHint" || result == string.Empty || result == "ColliderLeft" || result == "ColliderRight")
                    {
                        // UI buttons, empty hits and the ColliderLeft and ColliderRight objects
                        // are ignored, and the early return also skips ComboByTime for this frame.
                        Debug.Log("other: ");
                        return;
                    }
                    else
                    {
                        Debug.Log("object: ");

                        // Anything else is treated as a hidden object looked up by its scene name,
                        // which SpawnCheckImage expects in the Object_id_Side form.
                        GameObject foundItem = GameObject.Find(result);

                        // Only enabled colliders score. Non-targets stay disabled from StartGame,
                        // and SpawnCheckImage disables both copies after a find, so a second click
                        // on the same object does nothing.
                        if (foundItem.collider2D.enabled == true)
                        {
                            // The bingo shows before the count rises, and the count then drives
                            // both the "n / total" text and the win check in Win.
                            SetBingo(result, foundItem);
                            gameController.numberOfHiddenObjects += 1;

                            gameController.scoreText.text = gameController.numberOfHiddenObjects + " / " + numberOfObjects;

                            gameController.AddScore(pointsPerObject);

                            // The name and word come from the clicked object itself;
                            // ChangeObjectInList receives them as the found pair.
                            key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
                            value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;

                            gameController.ChangeObjectInList(key, value);
                            gameController.FillCombo();
                            gameController.ResetWrongAnswers();
                            gameController.DisableHint();
                            // Runs last because it disables both colliders, which marks the object
                            // as found.
                            SpawnCheckImage(foundItem);
                        }
                    }
                }
            }
            // Runs every frame of game 2, whether or not there was a click, except on the
            // ignored-click return above.
            gameController.ComboByTime();
        }
    }
    public void SpawnCheckImage(GameObject item)
    {
        GameObject checkImage;
        string foundItemName = item.name;
        string nameRight, nameLeft;
        char charToSplit = '_';

        // Expects names of the form Object_id_Side. For example, "Object_12_Left" splits into
        // Object, 12 and Left, and the other copy is then "Object_12_Right". Any third part other
        // than Right is treated as the left copy.
        string[] words = foundItemName.Split(charToSplit);

        if (words[2] == "Right")
        {
            nameRight = item.name;
            nameLeft = "Object_" + words[1] + "_Left";
        }
        else
        {
            nameRight = "Object_" + words[1] + "_Right";
            nameLeft = item.name;
        }

        GameObject foundToLeft = GameObject.Find(nameLeft);
        GameObject foundToRight = GameObject.Find(nameRight);

        // One check image goes under each canvas. Passing false to SetParent keeps its prefab
        // local values instead of its world position, and the scale is set to 0.8 afterwards.
        checkImage = Instantiate(checker) as GameObject;
        checkImage.transform.SetParent(canvasRight.transform, false);
        checkImage.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        // InverseTransformPoint turns the object's world position into the canvas's local space,
        // which is used as the anchored position to place the check over the object.
        checkImage.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(foundToRight.transform.position);

        checkImage.SetActive(true);

        // Sibling index 0 makes it the first child of the canvas, so UI siblings added later draw
        // over it.
        checkImage.transform.SetSiblingIndex(0);

        // Both colliders are disabled, not just the clicked one, so neither copy can be scored
        // again.
        foundToLeft.collider2D.enabled = false;

        checkImage = Instantiate(checker) as GameObject;
        checkImage.transform.SetParent(canvasLeft.transform, false);
        checkImage.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        checkImage.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(foundToLeft.transform.position);


        checkImage.SetActive(true);
        checkImage.transform.SetSiblingIndex(0);

        foundToRight.collider2D.enabled = false;
    }

    void SetBingo(string result, GameObject item)
    {     
        string foundItemName = item.name;
        Debug.Log(foundItemName);
        char charToSplit = '_';
        string[] words = foundItemName.Split(charToSplit);

        // The single shared bingo object moves to the canvas of the side that was clicked; a name
        // whose third part is neither Right nor Left leaves its parent unchanged.
        if (words[2] == "Right")
        {
            gameController.bingos.bingo.transform.SetParent(canvasRight.transform);            
        }
        else if(words[2] == "Left")
        {            
            gameController.bingos.bingo.transform.SetParent(canvasLeft.transform);
        }
        
        // Checks layer 0; if the bingo state is already playing, the Play call below with a
        // normalized time of 0 restarts it from the start for a quick second find.
        stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);

        if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
        {
            gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
        }

        // Starts the bingo state in any case, then moves the bingo to the found object's world
        // position.
        gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
        gameController.bingos.bingo.transform.position = item.transform.position;

        // The multiplier flags are checked from 2x up, and the first one set wins; with none set
        // the text shows X1.
        if (gameController.combos.combo2x == true)
        {
            gameController.bingos.bingoMultiplierText.text = "X2";
        }
        else if (gameController.combos.combo3x == true)
        {
            gameController.bingos.bingoMultiplierText.text = "X3";

        }
        else if (gameController.combos.combo4x == true)
        {
            gameController.bingos.bingoMultiplierText.text = "X4";
        }
        else if (gameController.combos.combo5x == true)
        {
            gameController.bingos.bingoMultiplierText.text = "X5";

        }
        else if (gameController.combos.combo6x == true)
        {
            gameController.bingos.bingoMultiplierText.text = "X6";

        }
        else
        {
            gameController.bingos.bingoMultiplierText.text = "X1";
        }

    }
}
