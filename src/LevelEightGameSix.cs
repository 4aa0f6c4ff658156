/*
 * A spot-the-difference round built on two matching sets of scene objects, one seen by a left
 * camera and one by a right camera. Start lines up both cameras, nudges the left one for the
 * screen aspect, gives every object its localized word, and then schedules StartGame. StartGame
 * registers the objects with the shared game controller, and RemoveFromScreen hides a random set
 * of pictures on one side and re-enables only those objects' colliders. While Variables.startGame
 * is true, Update handles taps through FindHiddenObjects, checks Win, and lets the controller
 * pause on wrong answers. Each find triggers the bingo effect and check marks on both sides, and
 * Win saves progress and opens the high score menu after a delay.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class LevelEightGameSix : MonoBehaviour {

	/// <summary>
	/// Shared controller that holds the score label, the name-to-word dictionary, the found
	/// counter, combo and bingo state, and the menus this script drives.
	/// </summary>
	public GameControllerLevelEight gameController;
    /// <summary>
    /// Parallel to the right-hand array: index i is the same object on both sides. Start writes
    /// indices 0 to 43 on both arrays, so each needs at least 44 elements.
    /// </summary>
    public GameObject[] hiddenObjectsInThisGame_left;
    public GameObject[] hiddenObjectsInThisGame_right;

    /// <summary>
    /// Snapshot of the dictionary keys, taken in StartGame. The first four keys feed the four item
    /// labels.
    /// </summary>
    private List<string> keys;
    /// <summary>
    /// clickedOn holds the latest raycast hit name. key and value hold the name and word of the
    /// last found object, which are passed to ChangeObjectInList.
    /// </summary>
    private string clickedOn, key, value, test;
    /// <summary>
    /// Points passed to AddScore for each found object. Start sets it to 10000.
    /// </summary>
    private int pointsPerObject;
    private AnimatorStateInfo stateInfo;
    public GameObject checker;
    public GameObject canvasLeft, canvasRight;
    public Camera cameraLeft, cameraRight;
    /// <summary>
    /// Horizontal camera offset, drawn in Start from the range -2.5 to 2.5. Start overwrites any
    /// value set in the inspector.
    /// </summary>
    public float randomCameraPosition;
    /// <summary>
    /// Number of differences hidden per round. It is also the win target that Win compares against
    /// the controller's found counter.
    /// </summary>
    public int numberOfObjects = 7;
    /// <summary>
    /// Indices chosen by RemoveFromScreen, one slot per hidden object. The length is fixed at 7, so
    /// numberOfObjects must not be larger than 7.
    /// </summary>
    private int[] randomNumber = new int[7];


    private void Start()
    {
        // Resets the click and lookup strings, so the first string comparisons run on empty values
        // rather than null.
        clickedOn = key = value = string.Empty;
        pointsPerObject = 10000;
        // With the default count the label reads "0 / 7". FindHiddenObjects rewrites it after each
        // find.
        gameController.scoreText.text = "0 / " + numberOfObjects;
        

        // Both cameras get the same x so the two pictures show the same region. For example, an
        // offset of 1.3 puts both cameras at x = 1.3 before the aspect tweak.
        randomCameraPosition = Random.Range(-2.5f, 2.5f);
        cameraLeft.transform.position = new Vector3(randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
        cameraRight.transform.position = new Vector3(randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);
        
        
        //camera, both positions, so that objects won't be shifted in two cameras, so player can click right but pictures would be found on left and vice versa 
        //adjust the left camera position for different screen aspects
        float cameraX = cameraLeft.transform.position.x;
        // The aspect bands are tested from widest to narrowest and the first match wins. For
        // example, 1.78 (16:9) subtracts 0.075 and 1.5 (3:2) subtracts 0.058. A value of exactly
        // 1.6 fails the strict test above and reaches the 16:10 branch.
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
        // transform.position returns a copy, so the whole vector is rebuilt and assigned back.
        // Only the left camera receives the aspect shift.
        Vector3 newPosition = new Vector3(cameraX, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
        cameraLeft.transform.position = newPosition;

        #region Translate
        // Words are assigned by fixed index, and the same word goes to the same index on both
        // sides. Reordering either array in the scene changes which word each object shows.
        hiddenObjectsInThisGame_left[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.guitar;
        hiddenObjectsInThisGame_left[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.gymBag;
        hiddenObjectsInThisGame_left[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.pineapple;
        hiddenObjectsInThisGame_left[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.bowlingBall;
        hiddenObjectsInThisGame_left[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.teddyBear;
        hiddenObjectsInThisGame_left[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.electricKettle;
        hiddenObjectsInThisGame_left[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.tshirt;
        hiddenObjectsInThisGame_left[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.grapes;
        hiddenObjectsInThisGame_left[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.cookingPot;
        hiddenObjectsInThisGame_left[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.jamJar;
        hiddenObjectsInThisGame_left[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.balloon;
        hiddenObjectsInThisGame_left[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.bread;
        hiddenObjectsInThisGame_left[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.yellowPepper;
        hiddenObjectsInThisGame_left[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.comb;
        hiddenObjectsInThisGame_left[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.candle;
        hiddenObjectsInThisGame_left[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.alarmClock;
        hiddenObjectsInThisGame_left[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.rubberDuck;
        hiddenObjectsInThisGame_left[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.seashell;
        hiddenObjectsInThisGame_left[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.ceramicPiggy;
        hiddenObjectsInThisGame_left[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.yellowOldtimer;
        hiddenObjectsInThisGame_left[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.tv;
        hiddenObjectsInThisGame_left[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.anvil;
        hiddenObjectsInThisGame_left[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.toyAmbulance;
        hiddenObjectsInThisGame_left[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.dice;
        hiddenObjectsInThisGame_left[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.plate;
        hiddenObjectsInThisGame_left[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.oldCamera;
        hiddenObjectsInThisGame_left[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.toyFiretruck;
        hiddenObjectsInThisGame_left[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.cap;
        hiddenObjectsInThisGame_left[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.faucet;
        hiddenObjectsInThisGame_left[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.wrench;
        hiddenObjectsInThisGame_left[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.ratchetingWrench;
        hiddenObjectsInThisGame_left[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.clock;
        hiddenObjectsInThisGame_left[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.womansShoe;
        hiddenObjectsInThisGame_left[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.handball;
        hiddenObjectsInThisGame_left[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.handFan;
        hiddenObjectsInThisGame_left[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.scissors;
        hiddenObjectsInThisGame_left[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.parrot;
        hiddenObjectsInThisGame_left[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.bottleOfWine;
        hiddenObjectsInThisGame_left[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.oranges;
        hiddenObjectsInThisGame_left[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.fan;
        hiddenObjectsInThisGame_left[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.hairBrush;
        hiddenObjectsInThisGame_left[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.hairDryer;
        hiddenObjectsInThisGame_left[42].GetComponent<HiddenObject>().translatedWord = LanguageManager.chestnuts;
        hiddenObjectsInThisGame_left[43].GetComponent<HiddenObject>().translatedWord = LanguageManager.sunglasses;
        hiddenObjectsInThisGame_right[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.guitar;
        hiddenObjectsInThisGame_right[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.gymBag;
        hiddenObjectsInThisGame_right[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.pineapple;
        hiddenObjectsInThisGame_right[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.bowlingBall;
        hiddenObjectsInThisGame_right[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.teddyBear;
        hiddenObjectsInThisGame_right[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.electricKettle;
        hiddenObjectsInThisGame_right[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.tshirt;
        hiddenObjectsInThisGame_right[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.grapes;
        hiddenObjectsInThisGame_right[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.cookingPot;
        hiddenObjectsInThisGame_right[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.jamJar;
        hiddenObjectsInThisGame_right[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.balloon;
        hiddenObjectsInThisGame_right[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.bread;
        hiddenObjectsInThisGame_right[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.yellowPepper;
        hiddenObjectsInThisGame_right[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.comb;
        hiddenObjectsInThisGame_right[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.candle;
        hiddenObjectsInThisGame_right[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.alarmClock;
        hiddenObjectsInThisGame_right[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.rubberDuck;
        hiddenObjectsInThisGame_right[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.seashell;
        hiddenObjectsInThisGame_right[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.ceramicPiggy;
        hiddenObjectsInThisGame_right[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.yellowOldtimer;
        hiddenObjectsInThisGame_right[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.tv;
        hiddenObjectsInThisGame_right[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.anvil;
        hiddenObjectsInThisGame_right[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.toyAmbulance;
        hiddenObjectsInThisGame_right[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.dice;
        hiddenObjectsInThisGame_right[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.plate;
        hiddenObjectsInThisGame_right[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.oldCamera;
        hiddenObjectsInThisGame_right[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.toyFiretruck;
        hiddenObjectsInThisGame_right[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.cap;
        hiddenObjectsInThisGame_right[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.faucet;
        hiddenObjectsInThisGame_right[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.wrench;
        hiddenObjectsInThisGame_right[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.ratchetingWrench;
        hiddenObjectsInThisGame_right[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.clock;
        hiddenObjectsInThisGame_right[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.womansShoe;
        hiddenObjectsInThisGame_right[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.handball;
        hiddenObjectsInThisGame_right[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.handFan;
        hiddenObjectsInThisGame_right[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.scissors;
        hiddenObjectsInThisGame_right[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.parrot;
        hiddenObjectsInThisGame_right[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.bottleOfWine;
        hiddenObjectsInThisGame_right[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.oranges;
        hiddenObjectsInThisGame_right[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.fan;
        hiddenObjectsInThisGame_right[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.hairBrush;
        hiddenObjectsInThisGame_right[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.hairDryer;
        hiddenObjectsInThisGame_right[42].GetComponent<HiddenObject>().translatedWord = LanguageManager.chestnuts;
        hiddenObjectsInThisGame_right[43].GetComponent<HiddenObject>().translatedWord = LanguageManager.sunglasses;
        #endregion

        // Invoke looks the method up by its string name, so renaming StartGame stops the round
        // from starting without any compile error.
        Invoke("StartGame", gameController.startGameTime);
    }


    /// <summary>
    /// Runs only when the stored game number for this level slot is 6. Otherwise startGame is never
    /// set here and Update does nothing.
    /// </summary>
    private void StartGame()
    {
        if (GeneralSettings.world2GameNumberInLevel[4] == 6)
        {
            // Global flag that Update polls. Win clears it when the round ends.
            Variables.startGame = true;

            // Every collider on both sides is turned off so that no object answers a tap until
            // RemoveFromScreen re-enables the chosen ones. The loop uses the left array's length
            // for both arrays.
            for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
            {
                hiddenObjectsInThisGame_left[i].GetComponent<Collider2D>().enabled = false;
                hiddenObjectsInThisGame_right[i].GetComponent<Collider2D>().enabled = false;
            }

            #region Dictionary set-up
            // Keys are the left objects' hiddenObjectName values. Dictionary.Add throws on a
            // duplicate key, so every left name must be unique.
            gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame_left.Length);
            for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
            {
                gameController.hiddenObjectsDictionary.
                    Add(hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
            }

            // At least four keys are needed, because the next lines read keys[0] through keys[3].
            keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);

            gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
            gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
            gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
            gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];
            #endregion

            // Runs after the dictionary exists, so the controller's EnableCollider calls inside it
            // can work with the registered names.
            RemoveFromScreen();
        }
    }


    private void Update ()
    {
        if (Variables.startGame)
        {
            // The tap is handled before the win check, so a find that reaches the target is
            // detected in the same frame.
            FindHiddenObjects();
            Win();

            gameController.PauseGameOnFiveWrongAnswers();
        }
	}

    /// <summary>
    /// Picks numberOfObjects distinct indices whose left object lies inside the left camera's view,
    /// away from its edges. For each one it hides the picture on one side, then re-enables the
    /// matching colliders through the controller.
    /// </summary>
    public void RemoveFromScreen()
    {
        //removes objects from the picture
        Vector3 viewMin = cameraLeft.ViewportToWorldPoint(new Vector3(0, 0, cameraLeft.nearClipPlane));
        // Both corners are taken at the near clip plane, and only their x values are used below.
        Vector3 viewMax = cameraLeft.ViewportToWorldPoint(new Vector3(1, 0, cameraLeft.nearClipPlane)); // 1 so it's y is the same

        for (int i = 0; i < numberOfObjects; i++)
        {
            // Randomness is this program's own helper. An index is drawn from 0 up to the left
            // array's length.
            int randomNumber = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);

            // Redraws until the index is not already stored in this.randomNumber, so no object is
            // picked twice.
            while (this.randomNumber.Contains(randomNumber))
            {
                randomNumber = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
            }

            // Rejects objects within 0.2 world units of either edge. For example, with a view from
            // -4 to 4 the object's x must lie strictly between -3.8 and 3.8. Each redraw repeats
            // the uniqueness check, so the accepted index is both new and in view. At least
            // numberOfObjects objects must meet this condition, or the loops keep drawing.
            while (hiddenObjectsInThisGame_left[randomNumber].transform.position.x <= viewMin.x + 0.2f || hiddenObjectsInThisGame_left[randomNumber].transform.position.x >= viewMax.x - 0.2f)
            {
                //generate random number again
                randomNumber = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
                while (this.randomNumber.Contains(randomNumber))
                {
                    randomNumber = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
                }
                Debug.Log(" is outside screen");
            }

            // The index is stored before hiding, so later draws in this loop treat it as taken.
            this.randomNumber[i] = randomNumber;
            Debug.Log("i: " + i);

            // The side is chosen by whether RndRange returns 1. Only the "AnimationHolder/Picture"
            // child is deactivated, so the object and its collider stay in place.
            if (Randomness.RndRange(1, 3) == 1)
            {
                hiddenObjectsInThisGame_left[this.randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            }
            else
            {
                hiddenObjectsInThisGame_right[this.randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            }
        }
        //removed objects


        for (int i = 0; i < numberOfObjects; i++)
        {
            Debug.Log("Object to find is: " + hiddenObjectsInThisGame_right[this.randomNumber[i]].GetComponent<HiddenObject>().translatedWord);
            // StartGame disabled every collider first, so only the objects enabled here respond to
            // taps. The lookup is by hiddenObjectName, which both sides share.
            gameController.EnableCollider(hiddenObjectsInThisGame_right[this.randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);
        }
    }

    /// <summary>
    /// Fires once the controller's found counter equals numberOfObjects. startGame is cleared
    /// first, so Update stops calling Win and the rewards below are applied once.
    /// </summary>
    private void Win()
    {
        if ((GeneralSettings.world2GameNumberInLevel[4] == 6) && (gameController.numberOfHiddenObjects == numberOfObjects))
        {
            Debug.Log("Win");
            Variables.startGame = false;
            // The coroutine waits 1 second and then invokes the finish method 1.1 seconds later,
            // so the high score menu appears about 2.1 seconds after the win.
            StartCoroutine(WiatBeforeEnding());


            // Writes 6 back to this level's slot, the same value the guard required, so the saved
            // game number below is 6.
            GeneralSettings.world2GameNumberInLevel[4] = 6;
            // Adds the end-of-level coin reward, and the next line adds the round's point total.
            // The PlayerPrefs calls then persist the game number, coins and level points, and Save
            // writes them to storage.
            GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
            GeneralSettings.world2Points[4] += gameController.pointsSum;
            PlayerPrefs.SetInt("levelEightGameNumber", GeneralSettings.world2GameNumberInLevel[4]);
            PlayerPrefs.SetInt("coins", GeneralSettings.coins);
            PlayerPrefs.SetInt("pointsInLevelEight", GeneralSettings.world2Points[4]);
            PlayerPrefs.Save();
        }
    }

    IEnumerator WiatBeforeEnding()
    {
        yield return new WaitForSeconds(1f);
        Invoke("CallFinishLevelHolder", 1.1f);
    }

    /// <summary>
    /// Resets the combo, shows the high score menu, and tells its script to run
    /// FinishHolderInHighScoreMenu. RequireReceiver makes Unity log an error if no component on
    /// that object has the method.
    /// </summary>
    private void CallFinishLevelHolder()
    {
        gameController.ResetCombo();
        gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
        gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu", SendMessageOptions.RequireReceiver);
    }

    private void FindHiddenObjects()
    {
        if (GeneralSettings.world2GameNumberInLevel[4] == 6)
        {

            // Only the frame in which the primary button goes down counts, so holding the button
            // registers one tap.
            if (Input.GetMouseButtonDown(0))
            {
                // Both raycasts use the same mouse position in the same frame. The branches below
                // use the name of the object that was hit.
                clickedOn = gameController.RaycastFunct2D(Input.mousePosition);

                string result = gameController.RaycastFunct2D(Input.mousePosition);
                Debug.Log("result: " + result);
                if (clickedOn.Equals(result))
                {
                    // A background hit counts as a wrong answer. The bool tells the controller
                    // which side was tapped: true for left, false for right.
                    if (result.Equals("BackgroundLeft") || result.Equals("BackgroundRight"))
                    {
                        Debug.Log("background: " + result);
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
                        result.Equals("ButtonHint") || result.Equals(string.Empty) || result.Equals("ColliderLeft") || result.Equals("ColliderRight"))
                    {
                        Debug.Log("other: ");
                        return;
                    }
                    else
                    {
                        Debug.Log("object: ");
                        // Any other name is treated as a hidden object. GameObject.Find returns
                        // the first active object with that name, so object names must be unique
                        // in the scene.
                        GameObject item = GameObject.Find(result);
                        // Only objects whose collider is still enabled count. SpawnCheckImage
                        // disables both colliders of a pair, so tapping a found object again does
                        // nothing.
                        if (item.GetComponent<Collider2D>().enabled)
                        {
                            // The steps run in this order: bingo effect, counter, score label,
                            // points, list update, combo, wrong-answer reset, hint disable.
                            // SpawnCheckImage runs last, and it is the step that disables the
                            // colliders.
                            SetBingo(result, item);
                            gameController.numberOfHiddenObjects++;
                            gameController.scoreText.text = gameController.numberOfHiddenObjects + " / " + numberOfObjects;
                            gameController.AddScore(pointsPerObject);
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
            // Runs every frame while this game is active, whether or not there was a tap.
            gameController.ComboByTime();

        }
    }

    /// <summary>
    /// Marks a found pair on both canvases and disables both of its colliders. Object names must
    /// follow the pattern Object_&lt;id&gt;_&lt;Side&gt;. For example, "Object_12_Right" splits
    /// into "Object", "12" and "Right", which gives "Object_12_Left" as its partner.
    /// </summary>
    public void SpawnCheckImage(GameObject item)
    {
        GameObject check;
        string itemName = item.name;
        string right;
        string left;
        char delimiter = '_';
        string[] substrings = itemName.Split(delimiter);

        // Any third part other than "Right" is treated as the left object. A name with fewer than
        // three parts throws here.
        if (substrings[2] == "Right")
        {
            right = item.name;
            left = "Object_" + substrings[1] + "_Left";
        }
        else
        {
            right = "Object_" + substrings[1] + "_Right";
            left = item.name;
        }
        
        GameObject leftGO = GameObject.Find(left);
        GameObject rightGO = GameObject.Find(right);

        //right canvas
        check = Instantiate(checker) as GameObject;
        // SetParent with false keeps the prefab's local values instead of preserving its world
        // position.
        check.transform.SetParent(canvasRight.transform, false);
        check.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        // The object's world position is converted into the canvas's local space so the check mark
        // sits over it.
        check.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(rightGO.transform.position);
        check.SetActive(true);
        // Sibling index 0 moves the check mark to the front of the child list, so siblings later
        // in the list draw over it.
        check.transform.SetSiblingIndex(0);
        leftGO.GetComponent<Collider2D>().enabled = false;


        //left canvas
        check = Instantiate(checker) as GameObject;
        check.transform.SetParent(canvasLeft.transform, false);
        check.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        check.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(leftGO.transform.position);
        check.SetActive(true);
        check.transform.SetSiblingIndex(0);
        rightGO.GetComponent<Collider2D>().enabled = false;
    }

    /// <summary>
    /// Moves the controller's single bingo effect to the tapped object and sets its multiplier
    /// label from the current combo flags.
    /// </summary>
    private void SetBingo(string result, GameObject item)
    {
        string itemName = item.name;
        Debug.Log(itemName);
        char delimiter = '_';
        string[] substrings = itemName.Split(delimiter);
        
        // The effect is parented to the canvas of the tapped side. If the third name part is
        // neither Right nor Left, the parent is left unchanged.
        if (substrings[2] == "Right")
        {
            gameController.bingos.bingo.transform.SetParent(canvasRight.transform);
        }
        else if (substrings[2] == "Left")
        {
            gameController.bingos.bingo.transform.SetParent(canvasLeft.transform);
        }

        // If the animator is already in the bingo state, it is rewound to normalized time 0 so a
        // quick second find restarts the animation.
        stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
        if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
        {
            gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
        }

        gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);

        // Position is set after reparenting, so the effect lands at the object's world position on
        // either canvas.
        gameController.bingos.bingo.transform.position = item.transform.position;

        // The first true combo flag decides the label, checked from 2x up to 6x. If none is set
        // the label reads "X1".
        if(gameController.combos.combo2x)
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
