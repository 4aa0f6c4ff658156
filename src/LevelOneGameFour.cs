/*
 * Runs one round of a spot-the-difference game: two copies of a scene sit side by side, each seen
 * by its own camera, and the player must find a set number of items whose picture is hidden on one
 * side only. Start moves both cameras to the same random x, nudges the left one by an amount based
 * on the aspect ratio, writes a localized word into every item and schedules StartGame. StartGame
 * fills the controller's name-to-word dictionary, shows the first four words and calls
 * RemoveFromScreen, which picks distinct on-screen items, hides each picture on a random side and
 * passes their names to the controller. While Variables.startGame is set, Update handles clicks,
 * checks for the win and lets the controller pause the game. All round logic is gated on
 * GeneralSettings.gameNumberInLevel[0] being 4, and the win saves progress before opening the high
 * score menu after a delay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using UnityEngine.UI;

public class LevelOneGameFour : MonoBehaviour
{
    /// <summary>
    /// Controller that holds the dictionary, score, combo, hint, bingo and menu state this script
    /// reads and changes.
    /// </summary>
    public GameControllerLevelOne gameController; //UPISI TOG GAMEOBJECTA
    /// <summary>
    /// Count of items to find in this round; it sizes the score text, the number of picks in
    /// RemoveFromScreen and the win test. It must not exceed the six slots of randomNumber.
    /// </summary>
    public int numberOfObjects = 6;

    /// <summary>
    /// Items of the left and right scenes, matched by index: Start writes the same word into
    /// element i of both. StartGame and RemoveFromScreen index the right array with indexes bounded
    /// by the left array's length, so the right array must be at least as long, and Start fills
    /// indexes 0 to 40, so each needs at least 41 elements.
    /// </summary>
    public GameObject[] hiddenObjectsInThisGame_left;
    public GameObject[] hiddenObjectsInThisGame_right;

    /// <summary>
    /// Snapshot of the dictionary's keys taken in StartGame, used only to read the first four words
    /// for the item buttons.
    /// </summary>
    private List<string> keys;

    /// <summary>
    /// clickedOn holds the latest raycast result; key and value hold the name and word of the last
    /// found item, passed to ChangeObjectInList.
    /// </summary>
    private string clickedOn;
    private string key;
    private string value;
    private string test;

    /// <summary>
    /// Score for each found item, set to 10000 in Start and passed to AddScore.
    /// </summary>
    private int pointsPerObject;
    /// <summary>
    /// Indexes chosen by RemoveFromScreen, one slot per item to find, which caps numberOfObjects at
    /// six.
    /// </summary>
    private int[] randomNumber = new int[6];

    /// <summary>
    /// Holds the bingo animator's current state, read in SetBingo to decide whether to restart the
    /// animation.
    /// </summary>
    private AnimatorStateInfo stateInfo;

    /// <summary>
    /// Template for the check mark cloned onto both canvases when an item is found.
    /// </summary>
    public GameObject checker;

    /// <summary>
    /// UI canvases over the left and right scenes; check marks and the bingo effect are parented to
    /// them.
    /// </summary>
    public GameObject canvasLeft;
    public GameObject canvasRight;

    /// <summary>
    /// Both cameras get the same random x in Start, then the left one a small extra offset;
    /// RemoveFromScreen measures the visible area from the left camera only.
    /// </summary>
    public Camera cameraLeft;
    public Camera cameraRight;

    /// <summary>
    /// Shared camera x drawn in Start from -2.5 to 2.5, so each round shows a different slice of
    /// the scenes.
    /// </summary>
    public float randomCameraPosition;

    // Use this for initialization
    void Start()
    {
        Debug.Log("lenght: " + randomNumber.Length);

        // Clears the click and found-item state before the round begins.
        clickedOn = key = value = string.Empty;
        pointsPerObject = 10000;

        // The score text has the form found / total, starting as "0 / 6" with the default count;
        // FindHiddenObjects rewrites it the same way after each find.
        gameController.scoreText.text = "0 / " + numberOfObjects;

        // Both cameras take the same x so the two views line up; their y and z stay as set in the
        // scene.
        randomCameraPosition = Random.Range(-2.5f, 2.5f);

        cameraLeft.transform.position = new Vector3(randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
        cameraRight.transform.position = new Vector3(randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);

        // The left camera is then pulled slightly further left by an amount chosen from the main
        // camera's aspect. Branches are tested from widest down and the first match wins: an
        // aspect of 1.78 gives x - 0.075, exactly 1.6 skips the first two and takes the 16:10
        // branch with x - 0.06, and anything at or below 1.3 falls to the last branch with x -
        // 0.058.
        float leftMove = cameraLeft.transform.position.x;

        if (Camera.main.aspect > 1.7f) //16:9
        {
            Debug.Log("16:9");
            leftMove = leftMove - 0.075f;
        }
        else if (Camera.main.aspect > 1.6f) // 15:9
        {
            Debug.Log("15:9");
            leftMove = leftMove - 0.06f;
        }
        else if (Camera.main.aspect >= 1.6f) //16:10
        {
            Debug.Log("16:10");
            leftMove = leftMove - 0.06f;
        }
        else if (Camera.main.aspect >= 1.5f) // 3:2
        {
            Debug.Log("3:2");
            leftMove = leftMove - 0.058f;
        }
        else if (Camera.main.aspect > 1.3f) // 4:3
        {
            Debug.Log("4:3");
            leftMove = leftMove - 0.058f;
        }
        else
        {
            Debug.Log("unknown aspect");
            leftMove = leftMove - 0.058f;
        }

        // Only the left camera receives the offset; the right one keeps the shared random x.
        Vector3 desiredLeftPosition = new Vector3(leftMove, cameraLeft.transform.position.y, cameraLeft.transform.position.z);

        cameraLeft.transform.position = desiredLeftPosition;

        // Each word is bound to a fixed array slot, so the order of items in the inspector must
        // match this list.
        hiddenObjectsInThisGame_left[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.apple;
        hiddenObjectsInThisGame_left[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.longMask;
        hiddenObjectsInThisGame_left[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.greenFlower;
        hiddenObjectsInThisGame_left[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.knocker;
        hiddenObjectsInThisGame_left[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.baseballBat;
        hiddenObjectsInThisGame_left[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenCrate;
        hiddenObjectsInThisGame_left[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.chair;
        hiddenObjectsInThisGame_left[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.key;
        hiddenObjectsInThisGame_left[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.hanger;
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


        // The right items get the same words in the same order, so element i names the same thing
        // on both sides.
        hiddenObjectsInThisGame_right[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.apple;
        hiddenObjectsInThisGame_right[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.longMask;
        hiddenObjectsInThisGame_right[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.greenFlower;
        hiddenObjectsInThisGame_right[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.knocker;
        hiddenObjectsInThisGame_right[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.baseballBat;
        hiddenObjectsInThisGame_right[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenCrate;
        hiddenObjectsInThisGame_right[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.chair;
        hiddenObjectsInThisGame_right[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.key;
        hiddenObjectsInThisGame_right[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.hanger;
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

        // StartGame runs after the controller's startGameTime delay; Invoke finds it by its name
        // string, so renaming the method breaks this call without a compile error.
        Invoke("StartGame", gameController.startGameTime);
    }

    void StartGame()
    {
        // Win raises this entry from 4 to 5, which switches off this check and the ones in Win and
        // FindHiddenObjects.
        if (GeneralSettings.gameNumberInLevel[0] == 4)
        {

            // Setting this flag lets Update start handling input each frame.
            Variables.startGame = true;
            //FORLOOP ONEMOGUCI RAYCAST ZA DVIJE STRANE
            for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
            {
                // Every collider on both sides is turned off first, so no item can be hit until
                // RemoveFromScreen calls EnableCollider for the chosen ones.
                hiddenObjectsInThisGame_left[i].collider2D.enabled = false;
                hiddenObjectsInThisGame_right[i].collider2D.enabled = false;
            }

            // The dictionary is rebuilt for this round, keyed by hiddenObjectName; Add throws on a
            // repeated name, so every left item needs a unique one.
            gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame_left.Length);

            //ITERACIJA KROZ SVE OBJEKTE TE UPISIVANJE PARA KLJUC/VRIJEDNOST U RJECNIK
            for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
            {
                gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().hiddenObjectName,
                    hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
            }

            // The keys are taken in the dictionary's enumeration order and the first four fill the
            // item buttons, so at least four items are required.
            keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);

            //PRIKAZUJE TEKST NA PRVIH 4 DUGMETA
            gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
            gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
            gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
            gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];

            // Picking comes after the colliders were all disabled above, so only the chosen items
            // are passed on for enabling.
            RemoveFromScreen();
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Input, the win check and the controller's wrong-answer pause run only while the round is
        // active; Win clears the flag.
        if (Variables.startGame)
        {
            FindHiddenObjects();
            Win();
            gameController.PauseGameOnFiveWrongAnswers();
        }
    }

    /// <summary>
    /// Picks numberOfObjects distinct items whose left copy lies inside the left camera's view,
    /// hides the picture of each on one randomly chosen side, and hands each item's name to the
    /// controller.
    /// </summary>
    public void RemoveFromScreen()
    {

        // Viewport x of 0 and 1 at the near plane give the world x of the left camera's left and
        // right edges; only x is used from these points.
        Vector3 minLeft = cameraLeft.ViewportToWorldPoint(new Vector3(0, 0, cameraLeft.nearClipPlane));
        Vector3 maxLeft = cameraLeft.ViewportToWorldPoint(new Vector3(1, 0, cameraLeft.nearClipPlane));

        for (int i = 0; i < numberOfObjects; i++)
        {
            // A random index is drawn, then redrawn while it is already in randomNumber, so no
            // item is picked twice.
            int randomPosition = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);

            while(randomNumber.Contains(randomPosition))
            {
                randomPosition = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
            }

            // Redraws until the left item sits more than 0.2 world units inside both edges,
            // repeating the duplicate check on each redraw. With edges at -3 and 3, an item at x =
            // 2.9 is rejected and one at 1.5 is kept. The loop ends only when such an item is
            // found, so the scene needs at least numberOfObjects unpicked items inside that band.
            while (!(hiddenObjectsInThisGame_left[randomPosition].transform.position.x > minLeft.x + 0.2f) ||
                !(hiddenObjectsInThisGame_left[randomPosition].transform.position.x < maxLeft.x - 0.2f))
            {
                randomPosition = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);

                while (randomNumber.Contains(randomPosition))
                {
                    randomPosition = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
                }

                Debug.Log(" is outside screen");
            }

            randomNumber[i] = randomPosition;

            Debug.Log("i: " + i);



            // The roll picks the side that loses the item's picture: a result of 1 deactivates the
            // left child "AnimationHolder/Picture", anything else the right one. The other side
            // keeps its picture, which is the difference the player looks for; the child path must
            // exist on both copies.
            if (Randomness.RndRange(1, 3) == 1)
                hiddenObjectsInThisGame_left[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            else
                hiddenObjectsInThisGame_right[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
        }


        // Each chosen item is passed to the controller by its hiddenObjectName, not by its
        // GameObject. That name is the same on both sides.
        for (int i = 0; i < numberOfObjects; i++)
        {
            Debug.Log("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().translatedWord);
            gameController.EnableCollider(hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName); 
        }
    }

    /// <summary>
    /// Ends the round once the controller's found count equals numberOfObjects. Because
    /// gameNumberInLevel[0] is incremented here, the gate fails from then on and the rewards are
    /// granted once.
    /// </summary>
    private void Win()
    {
        if (GeneralSettings.gameNumberInLevel[0] == 4)
        {
            if (gameController.numberOfHiddenObjects == numberOfObjects)
            {
                Variables.startGame = false;
                // StartCoroutine only schedules the ending, so the progress below is saved in this
                // same frame.
                StartCoroutine(WiatBeforeEnding());
                GeneralSettings.gameNumberInLevel[0]++;
                // Coins and level points are added to the running totals, then all three values
                // are written to PlayerPrefs and saved so they persist across sessions.
                GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
                GeneralSettings.points[0] += gameController.pointsSum;

                PlayerPrefs.SetInt("levelOneGameNumber", GeneralSettings.gameNumberInLevel[0]);
                PlayerPrefs.SetInt("coins", GeneralSettings.coins);
                PlayerPrefs.SetInt("pointsInLevelOne", GeneralSettings.points[0]);
                PlayerPrefs.Save();
            }
        }
    }

    /// <summary>
    /// Waits one second, then Invoke adds 1.1 seconds more, so the high score menu appears about
    /// 2.1 seconds after the win.
    /// </summary>
    IEnumerator WiatBeforeEnding()
    {
        yield return new WaitForSeconds(1.0f);

        Invoke("CallFinishLevelHolder", 1.1f);
    }

    /// <summary>
    /// Resets the combo, shows the high score menu and asks its script, by method name through
    /// SendMessage, to run FinishHolderInHighScoreMenu.
    /// </summary>
    private void CallFinishLevelHolder()
    {
        gameController.ResetCombo();
        gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
        gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
    }
    /// <summary>
    /// Handles one frame of input for this round and then advances the time-based combo.
    /// </summary>
    private void FindHiddenObjects()
    {
        if (GeneralSettings.gameNumberInLevel[0] == 4)
        {
            //CLICK
            if (Input.GetMouseButtonDown(0))
            {
                // Two raycasts are made at the same mouse position, and the click is handled only
                // when both return the same name. The name decides the outcome: a background means
                // a wrong answer on that side, UI and border names are ignored, and anything else
                // is looked up as a scene object.
                clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
                string check = gameController.RaycastFunct2D(Input.mousePosition);

                //ZAPOCINJE POKRETANJE RAYCASTA SAMO AKO ISTI VRATI RIJECNIK PARAMETABA PRONADJENOG U RAYCASTU I PRONADJENOG U RAYCASTU S UP().
                if (clickedOn.Equals(check))
                {
                    if (check.Equals("BackgroundLeft") || check.Equals("BackgroundRight"))
                    {
                        // WrongAnswer gets true for the left background and false for the right.
                        if (check.Equals("BackgroundLeft"))
                            gameController.WrongAnswer(true);
                        else gameController.WrongAnswer(false);
                    }
                    else
                    if (check.Equals("Buttons") ||
                        check.Equals("BuyCoins") || check.Equals("ButtonPause") || check.Equals("ButtonHint") || check.Equals("BorderLeft") || check.Equals("BorderRight") || check.Equals(string.Empty) ||
                        check.Equals("ColliderLeft") || check.Equals("ColliderRight"))
                    {

                        // Returning here also skips ComboByTime for this frame.
                        return;
                    }
                    else
                    {
                        // The raycast name is looked up with GameObject.Find, so each item needs a
                        // unique name in the scene; if no object has that name Find returns null
                        // and the next line throws.
                        GameObject item = GameObject.Find(check);

                        // Only items with an enabled collider count, and SpawnCheckImage turns off
                        // the colliders of both copies, so a found item cannot be scored twice.
                        if (item.collider2D.enabled)
                        {
                            SetBingo(check, item);
                            // The count rises before the score text is rebuilt, so after the third
                            // find it reads "3 / 6" with the default count, and Win in the same
                            // Update sees the new count.
                            gameController.numberOfHiddenObjects++;
                            gameController.AddScore(pointsPerObject);
                            key = GameObject.Find(check).GetComponent<HiddenObject>().hiddenObjectName;
                            value = GameObject.Find(check).GetComponent<HiddenObject>().translatedWord;

                            gameController.scoreText.text = gameController.numberOfHiddenObjects + " / " + numberOfObjects;

                            // The found item's name and word are passed to the controller's
                            // ChangeObjectInList.
                            gameController.ChangeObjectInList(key, value);

                            // A hit feeds the combo, clears the run of wrong answers and turns off
                            // the hint before the check marks are placed.
                            gameController.FillCombo();
                            gameController.ResetWrongAnswers(); // za svaki pogodak reset promasaja
                            gameController.DisableHint();
                            SpawnCheckImage(item);
                        }
                    }
                }
            }

            // ComboByTime runs on every frame of this round, with or without a click, except
            // frames ended by the early return above.
            gameController.ComboByTime();
        }
    }

    /// <summary>
    /// Marks a found item on both canvases and turns off both copies' colliders. Names must have
    /// the form Object_&lt;id&gt;_&lt;side&gt;: the third part gives the side and the second builds
    /// the other side's name, so "Object_12_Right" yields "Object_12_Left". A name with fewer than
    /// three parts makes the index throw, and a missing counterpart makes Find return null.
    /// </summary>
    public void SpawnCheckImage(GameObject item)
    {
        GameObject checker2;

        string name = item.name;

        string nameRight;
        string nameLeft;
        char delimiter = '_';
        string[] splitString = name.Split(delimiter);
        if (splitString[2] == "Right")
        {
            nameRight = item.name;
            nameLeft = "Object_" + splitString[1] + "_Left";
        }
        else
        {
            nameRight = "Object_" + splitString[1] + "_Right";
            nameLeft = item.name;
        }

        GameObject objectLeft = GameObject.Find(nameLeft);
        GameObject objectRight = GameObject.Find(nameRight);

        //SPAWN DESNI
        checker2 = Instantiate(checker) as GameObject;
        checker2.transform.SetParent(canvasRight.transform, false);
        checker2.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        // InverseTransformPoint turns the item's world position into the canvas's local space,
        // which is used as the anchored position so the mark sits over the item.
        checker2.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(objectRight.transform.position);
        checker2.SetActive(true);

        // Sibling index 0 puts the mark first among the canvas's children, so it is drawn before,
        // and behind, the others.
        checker2.transform.SetSiblingIndex(0);
        // The left collider is turned off here and the right one after the second mark, so neither
        // copy can be clicked again.
        objectLeft.collider2D.enabled = false;

        //SPAWN LIJEVI
        checker2 = Instantiate(checker) as GameObject;
        checker2.transform.SetParent(canvasLeft.transform, false);
        checker2.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        checker2.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(objectLeft.transform.position);
        checker2.SetActive(true);

        checker2.transform.SetSiblingIndex(0);
        objectRight.collider2D.enabled = false;


    }

    /// <summary>
    /// Moves the shared bingo effect to the clicked item and sets its multiplier text. The parent
    /// canvas follows the third part of the item name; a name that is neither Right nor Left keeps
    /// the current parent.
    /// </summary>
    private void SetBingo(string result, GameObject item)
    {
        string name = item.name;
        Debug.Log(name);
        char delimiter = '_';
        string[] splitString = name.Split(delimiter);
        //objekti u prefabu children
        if (splitString[2] == "Right")
        {
            gameController.bingos.bingo.transform.SetParent(canvasRight.transform);
        }
        else if (splitString[2] == "Left")
        {
            gameController.bingos.bingo.transform.SetParent(canvasLeft.transform);
        }

        // If the animator is already in the bingo state it is replayed from time 0, so a quick
        // second hit restarts the effect; the following Play covers the case where it is in
        // another state.
        stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
        if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
            gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
        gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
        //POZICIJA BINGA
        gameController.bingos.bingo.transform.position = item.transform.position;

        // The text shows the first active combo flag, checked from 2x up to 6x, and X1 when none
        // is set; with both combo3x and combo4x true it reads X3.
        if (gameController.combos.combo2x)
        {
            gameController.bingos.bingoMultiplierText.text = "X2";
        }
        else
        if (gameController.combos.combo3x)
        {
            gameController.bingos.bingoMultiplierText.text = "X3";
        }
        else
        if (gameController.combos.combo4x)
        {
            gameController.bingos.bingoMultiplierText.text = "X4";
        }
        else
        if (gameController.combos.combo5x)
        {
            gameController.bingos.bingoMultiplierText.text = "X5";
        }
        else
        if (gameController.combos.combo6x)
        {
            gameController.bingos.bingoMultiplierText.text = "X6";
        }
        else
        {
            gameController.bingos.bingoMultiplierText.text = "X1";
        }
    }
}
