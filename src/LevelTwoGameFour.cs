/*
 * Runs a two-picture hidden-object round: left and right copies of the same objects share an
 * index, a random set of them has its picture hidden on one side, and the player clicks those
 * targets to score. Start gives both cameras the same random X, nudges the left one by screen
 * aspect, copies translated words onto every object pair, then schedules StartGame after the
 * controller's start delay. StartGame builds the controller's name-to-word dictionary and calls
 * RemoveFromScreen, which picks the targets and enables their colliders. While Variables.startGame
 * is true, Update handles clicks through FindHiddenObjects, and Win ends the round, saves progress
 * and opens the high-score menu about two seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;
using UnityEngine.UI;

public class LevelTwoGameFour : MonoBehaviour
{
    public GameControllerLevelTwo gameController;

    /// <summary>
    /// Pairs are matched by index: element i on the left and element i on the right get the same
    /// translated word in Start. Start writes indices 0 to 41, so each array needs at least 42
    /// entries.
    /// </summary>
    public GameObject[] hiddenObjectsInThisGame_left;
    public GameObject[] hiddenObjectsInThisGame_right;

    private List<string> keys;

    /// <summary>
    /// key and value hold the name and word of the last found object, which are passed to
    /// ChangeObjectInList.
    /// </summary>
    private string clickedOn, key, value, test;

    /// <summary>
    /// Set to 10000 in Start and passed to AddScore once per found object.
    /// </summary>
    private int pointsPerObject;

    private AnimatorStateInfo stateInfo;

    public GameObject checker;
    public GameObject canvasLeft, canvasRight;
    public Camera cameraLeft, cameraRight;

    public int numberOfObjects = 6;

    /// <summary>
    /// Holds the target indices that RemoveFromScreen chooses for both object arrays.
    /// RemoveFromScreen writes randomNumber[i] for each i below numberOfObjects, so its length of 6
    /// caps numberOfObjects.
    /// </summary>
    private int[] randomNumber = new int[6];

    /// <summary>
    /// Shared X for both cameras, drawn in Start between -2.5 and 2.5 so each round frames a
    /// different slice of the scene.
    /// </summary>
    public float randomCameraPosition;

    void Start()
    {
        clickedOn = key = value = string.Empty;
        pointsPerObject = 10000;

        // The counter starts at zero against the target count, for example "0 / 6", and
        // FindHiddenObjects rewrites it after each find.
        gameController.scoreText.text = "0 / " + numberOfObjects;

        // random spawn
        randomCameraPosition = Random.Range(-2.5f, 2.5f);
        // Both cameras get the same X first so the two pictures show matching regions; only the
        // left camera is offset below.
        cameraLeft.transform.position = new Vector3(randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
        cameraRight.transform.position = new Vector3(randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);

        float xCamPosLeft = cameraLeft.transform.position.x;
        // Shifts the left camera left by an amount chosen from the width-to-height ratio. A 16:9
        // screen (about 1.78) matches the first branch and X drops by 0.075; a 4:3 screen (about
        // 1.33) falls to the fifth branch and drops by 0.058. The third branch only catches an
        // aspect of exactly 1.6, because anything above 1.6 is taken by the second.
        if(Camera.main.aspect > 1.7f)
        {
            Debug.Log("16:9");
            xCamPosLeft = xCamPosLeft - 0.075f;
        }
        else if (Camera.main.aspect > 1.6f)
        {
            Debug.Log("15:9");
            xCamPosLeft = xCamPosLeft - 0.06f;
        }
        else if (Camera.main.aspect >= 1.6f)
        {
            Debug.Log("16:10");
            xCamPosLeft = xCamPosLeft - 0.06f;
        }
        else if (Camera.main.aspect >= 1.5f)
        {
            Debug.Log("3:2");
            xCamPosLeft = xCamPosLeft - 0.058f;
        }
        else if (Camera.main.aspect > 1.3f)
        {
            Debug.Log("4:3");
            xCamPosLeft = xCamPosLeft - 0.058f;
        }
        else
        {
            Debug.Log("unknown aspect");
            xCamPosLeft = xCamPosLeft - 0.058f;
        }

        Vector3 tempCameraLeftPos = new Vector3(xCamPosLeft, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
        cameraLeft.transform.position = tempCameraLeftPos;
        
        // Index i on the right gets the same word as index i on the left below, so either copy of
        // a pair stands for the same entry in the word list.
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

        // StartGame builds the dictionary from the left copies' words, so this block sets the
        // words shown in the item list.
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

        // Invoke finds StartGame by its string name and runs it once after the controller's start
        // delay; if the method is renamed, this call no longer reaches it.
        Invoke("StartGame", gameController.startGameTime);
    }

    void StartGame()
    {
        // Runs only when the level-two game counter equals 4. That counter is slot 1 of
        // gameNumberInLevel, which Win saves under levelTwoGameNumber. During other games of the
        // level this script does nothing here.
        if (GeneralSettings.gameNumberInLevel[1] == 4)
        {
            // This flag lets Update start handling clicks and checking for a win.
            Variables.startGame = true;

            // Every collider on both sides is switched off first, and RemoveFromScreen then
            // re-enables only the chosen targets. The loop uses the left array's length for both
            // arrays, so the right array must be at least as long.
            for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
            {
                hiddenObjectsInThisGame_left[i].collider2D.enabled = false;
                hiddenObjectsInThisGame_right[i].collider2D.enabled = false;
            }

            // Maps each object's hiddenObjectName to its translated word. Dictionary.Add throws on
            // a repeated key, so every left object needs a distinct name.
            gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame_left.Length);
            for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
            {
                gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().hiddenObjectName,
                                                           hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
            }

            // The first four keys fill the four visible list slots, so the dictionary needs at
            // least four entries.
            keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);
            gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
            gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
            gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
            gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];

            // Must run after the dictionary is built and the colliders are off, because it
            // re-enables the target colliders by name through the controller.
            RemoveFromScreen();
        }
    }

    void Update()
    {
        // Variables.startGame stays false until StartGame runs and is set false again in Win.
        // Clicks, win checks and the wrong-answer pause therefore only run during play.
        if (Variables.startGame)
        {
            FindHiddenObjects();
            Win();
            gameController.PauseGameOnFiveWrongAnswers();
        }
    }

    public void RemoveFromScreen()
    {
        // Viewport X values 0 and 1 at the near plane give the world X of the left camera's left
        // and right edges; only their X is used below.
        Vector3 leftEdge = cameraLeft.ViewportToWorldPoint(new Vector3(0f, 0f, cameraLeft.nearClipPlane));
        Vector3 rightEdge = cameraLeft.ViewportToWorldPoint(new Vector3(1f, 0f, cameraLeft.nearClipPlane));

        // Each pass draws one target index that is not yet in randomNumber and whose left object
        // lies more than 0.2 world units inside both edges, then hides that object's picture on
        // one side. The loops only end once such an index is drawn, so the scene needs at least
        // numberOfObjects objects inside that band.
        for (int i = 0; i < numberOfObjects; i++)
        {
            int randomNumber_temp = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);

            // avoid duplicates...
            while (randomNumber.Contains(randomNumber_temp))
                randomNumber_temp = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);

            // avoid placing outside view at the start of the HO game
            while (!(hiddenObjectsInThisGame_left[randomNumber_temp].transform.position.x > leftEdge.x + 0.2f &&
                   hiddenObjectsInThisGame_left[randomNumber_temp].transform.position.x < rightEdge.x - 0.2f))
            {
                // A redraw after an out-of-view pick repeats the duplicate check, so the index
                // that leaves this loop is both in view and new.
                randomNumber_temp = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);

                while (randomNumber.Contains(randomNumber_temp))
                    randomNumber_temp = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);

                Debug.Log(" is outside screen");
            }

            randomNumber[i] = randomNumber_temp;

            Debug.Log("i: " + i);

            // The side that loses its picture is chosen per target: a roll of 1 hides the left
            // copy, and any other roll hides the right copy.
            if (Randomness.RndRange(1, 3) == 1)
            {                
                hiddenObjectsInThisGame_left[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            }
            else
            {              
                hiddenObjectsInThisGame_right[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            }
        }

        // Colliders are enabled by hiddenObjectName, so this relies on the names being distinct
        // between objects.
        for (int i = 0; i < numberOfObjects; i++)
        {
            Debug.Log("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().translatedWord);
            // Only targets chosen above get their colliders back, which is what lets a click on
            // them count in FindHiddenObjects.
            gameController.EnableCollider(hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);
        }
    }

    void Win()
    {
        // FindHiddenObjects raises numberOfHiddenObjects once per find, and the round ends when it
        // reaches the target count. The gameNumberInLevel increment below also keeps this check
        // false on later frames.
        if ((GeneralSettings.gameNumberInLevel[1] == 4) && (gameController.numberOfHiddenObjects == numberOfObjects))
        {            
            Variables.startGame = false;

            // The coroutine only delays the menu; the progress updates and saves below run
            // immediately in this frame.
            StartCoroutine(WiatBeforeEnding());

            //game
            GeneralSettings.gameNumberInLevel[1]++;

            //coins
            GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;

            //points 
            GeneralSettings.points[1] += gameController.pointsSum;            

            //save
            PlayerPrefs.SetInt("levelTwoGameNumber", GeneralSettings.gameNumberInLevel[1]);
            PlayerPrefs.SetInt("coins", GeneralSettings.coins);
            PlayerPrefs.SetInt("pointsInLevelTwo", GeneralSettings.points[1]);

            // PlayerPrefs.Save writes the three keys now rather than leaving them until the
            // application quits.
            PlayerPrefs.Save();
        }
    }


    /// <summary>
    /// The menu opens after the one-second wait plus the 1.1-second Invoke, about 2.1 seconds after
    /// the last find.
    /// </summary>
    IEnumerator WiatBeforeEnding()
    {        
        yield return new WaitForSeconds(1f);
        Invoke("CallFinishLevelHolder", 1.1f);
    }
    /// <summary>
    /// Resets the combo before showing the high-score menu; SendMessage calls
    /// FinishHolderInHighScoreMenu by name on the high-score script's object.
    /// </summary>
    void CallFinishLevelHolder()
    {
        gameController.ResetCombo();

        gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
        gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
    }

    void FindHiddenObjects()
    {
        if (GeneralSettings.gameNumberInLevel[1] == 4)
        {
            // Only a left-button press in this frame is handled, so holding the button does not
            // register repeated clicks.
            if (Input.GetMouseButtonDown(0))
            {                
                // The raycast result is used below as an object name. The raycast runs twice at
                // the same position, and the branches below run only if both results agree.
                clickedOn = gameController.RaycastFunct2D(Input.mousePosition);

                string result = gameController.RaycastFunct2D(Input.mousePosition);

                Debug.Log("result: " + result);

                if (clickedOn.Equals(result))
                {
                    // A click on either background counts as a wrong answer, with true passed for
                    // the left side and false for the right.
                    if (result.Equals("BackgroundLeft") || result.Equals("BackgroundRight"))
                    {
                        Debug.Log("background: ");

                        if (result.Equals("BackgroundLeft"))
                            gameController.WrongAnswer(true);
                        else
                            gameController.WrongAnswer(false);
                    }
                    else if (result.Equals("Buttons") || result.Equals("BuyCoins") || result.Equals("ButtonPause") || result.Equals("ButtonHint") || result.Equals(string.Empty) || result.Equals("ColliderLeft") || result.Equals("ColliderRight"))
                    {
                        // UI elements, an empty result and the two named colliders are ignored.
                        // The return also skips ComboByTime for this frame.
                        Debug.Log("other: ");
                        return;
                    }
                    else
                    {
                        Debug.Log("object: ");

                        // GameObject.Find looks up the hit name, so object names must be unique in
                        // the scene for the right object to be scored.
                        GameObject item = GameObject.Find(result);

                        // A disabled collider means the object was never a target or its pair was
                        // already found. SpawnCheckImage disables both copies, so each pair scores
                        // only once.
                        if (item.collider2D.enabled)
                        {
                            SetBingo(result, item);

                            //positive
                            gameController.numberOfHiddenObjects++;
                            // After the third find of six the counter reads "3 / 6", and Win fires
                            // once it reaches "6 / 6".
                            gameController.scoreText.text = gameController.numberOfHiddenObjects + " / " + numberOfObjects;
                            gameController.AddScore(pointsPerObject);
                            // Key and value come from the clicked copy; both copies of a pair
                            // carry the same word from Start.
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

            gameController.ComboByTime();
        }
    }


    public void SpawnCheckImage(GameObject item)
    {
        GameObject newChecker, leftObject, rightObject;

        // Object names are read as three underscore-separated parts: Object, an id, and a side.
        // For Object_7_Left the split gives Object, 7 and Left, so r becomes Object_7_Right and l
        // stays Object_7_Left.
        string obj = item.name;

        char delimiter = '_';
        string[] substrings = obj.Split(delimiter);

        string r, l;
        if (substrings[2] == "Right")
        {
            r = item.name;
            l = "Object_" + substrings[1] + "_Left";            
        }
        else
        {            
            r = "Object_" + substrings[1] + "_Right";
            l = item.name;          
        }

        leftObject = GameObject.Find(l);
        rightObject = GameObject.Find(r);       


        // One check mark is placed on each canvas over that side's copy. InverseTransformPoint
        // turns the object's world position into the canvas's local space for anchoredPosition.
        newChecker = Instantiate(checker) as GameObject;
        newChecker.transform.SetParent(canvasRight.transform, false);
        newChecker.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        newChecker.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(rightObject.transform.position);
        newChecker.SetActive(true);
        // Sibling index 0 puts the mark first among the canvas children, so it draws beneath
        // siblings that come after it.
        newChecker.transform.SetSiblingIndex(0);
        // Disabling the colliders of both copies stops either one from being scored again.
        leftObject.collider2D.enabled = false;


        newChecker = Instantiate(checker) as GameObject;
        newChecker.transform.SetParent(canvasLeft.transform, false);
        newChecker.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        newChecker.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(leftObject.transform.position);
        newChecker.SetActive(true);
        newChecker.transform.SetSiblingIndex(0);
        rightObject.collider2D.enabled = false;
    }


    void SetBingo(string result, GameObject item)
    {
        string obj = item.name;
        Debug.Log(obj);

        char delimiter = '_';
        string[] substrings = obj.Split(delimiter);

        // The bingo effect moves onto the canvas of the clicked side. If the third part of the
        // name is neither Right nor Left, the effect keeps its current parent.
        if (substrings[2] == "Right")
        {
            gameController.bingos.bingo.transform.SetParent(canvasRight.transform);
        }
        else if (substrings[2] == "Left")
        {
            gameController.bingos.bingo.transform.SetParent(canvasLeft.transform);
        }


        // If the animator is already in the bingo state, Play with layer -1 and normalized time 0
        // restarts it from the beginning, so a quick second find replays the effect.
        stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
        
        if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
        {
            gameController.bingos.bingoAnimator.Play(
                gameController.bingos.bingoStateHash,
                -1,
                0.0f); 
        }       
        gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);

        gameController.bingos.bingo.transform.position = item.transform.position;

        // The first combo flag that is set picks the label, checked from 2x up to 6x; when none is
        // set the label shows X1.
        if (gameController.combos.combo2x)
            gameController.bingos.bingoMultiplierText.text = "X2";
        else if (gameController.combos.combo3x)
            gameController.bingos.bingoMultiplierText.text = "X3";
        else if (gameController.combos.combo4x)
            gameController.bingos.bingoMultiplierText.text = "X4";
        else if (gameController.combos.combo5x)
            gameController.bingos.bingoMultiplierText.text = "X5";
        else if (gameController.combos.combo6x)
            gameController.bingos.bingoMultiplierText.text = "X6";
        else
            gameController.bingos.bingoMultiplierText.text = "X1";
    }

}
