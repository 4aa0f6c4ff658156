/*
 * Runs one round of a two-panel difference game in which cameraLeft and cameraRight show mirrored
 * sets of paired objects. Start shifts both cameras by one random x offset, nudges the left one by
 * an aspect-dependent amount, gives every pair its localized word, and schedules StartGame after
 * the controller's start delay. StartGame disables every collider, fills the controller's
 * name-to-word dictionary and calls RemoveFromScreen. RemoveFromScreen picks numberOfObjects pairs
 * that lie inside the left view, hides the picture on one side of each, and has the controller
 * enable their colliders. While Variables.startGame is set, Update turns each click into a wrong
 * answer, an ignored UI hit or a found pair, which is marked on both canvases. When the found
 * count reaches numberOfObjects, Win advances and saves progress and opens the high-score menu
 * about two seconds later.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drives the fifth game of level ten; every entry point checks world2GameNumberInLevel[8] == 5, so
/// the script does nothing in scenes where a different game number is current.
/// </summary>
public class LevelTenGameFive : MonoBehaviour
{
    public GameControllerLevelTen                           gameController;
    /// <summary>
    /// Index i in the left array and index i in the right array form one pair. Start writes indices
    /// 0 to 44 in both arrays, so each array must hold at least 45 objects.
    /// </summary>
    public GameObject[]                                     hiddenObjectsInThisGame_left;
    public GameObject[]                                     hiddenObjectsInThisGame_right;
    private List<String>                                    keys;
    /// <summary>
    /// key and value carry the name and word of the last found object into ChangeObjectInList.
    /// </summary>
    private String                                          clickedOn, key, value, test;
    /// <summary>
    /// Score added by AddScore for each found pair; Start sets it to 10000.
    /// </summary>
    private int                                             pointsPerObject;
    private AnimatorStateInfo                               stateInfo;
    public GameObject                                       checker, canvasLeft, canvasRight;
    public Camera                                           cameraLeft, cameraRight;
    /// <summary>
    /// Shared x position given to both cameras in Start, drawn from -2.5 to 2.5.
    /// </summary>
    public float                                            randomCameraPosition;

    /// <summary>
    /// Number of pairs the player must find; the score label shows "found / numberOfObjects", and
    /// Win compares the controller's found counter against it.
    /// </summary>
    public int                                             numberOfObjects = 6;
    /// <summary>
    /// Array indices of the pairs chosen by RemoveFromScreen, in the order they were picked; the
    /// second loop there reads them back to enable colliders.
    /// </summary>
    private int[]                                         randomNumber = new int[6];

    private void Start()
    {
        clickedOn = key = value = string.Empty;
        pointsPerObject = 10000;

        // With the default of 6 the label starts as "0 / 6", and FindHiddenObjects rewrites it
        // after each find.
        gameController.scoreText.text = "0 / " + numberOfObjects;

        randomCameraPosition = UnityEngine.Random.Range(-2.5f, 2.5f);

        cameraLeft.transform.position = new Vector3(randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
        cameraRight.transform.position = new Vector3(randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);

        float X = cameraLeft.transform.position.x;

        // Only the left camera gets the extra offset, so the two views differ slightly in x. For
        // example, with randomCameraPosition 1.0 and a 16:9 screen (aspect about 1.78), the left
        // camera ends at x 0.925 while the right one stays at 1.0.
        if (Camera.main.aspect > 1.7f)
        {
            print("16:9");

            X -= 0.075f;
        }
        else if (Camera.main.aspect > 1.6f)
        {
            print("15:9");
            X -= 0.06f;
        }
        else if (Camera.main.aspect >= 1.6f)
        {
            print("16:10");
            X -= 0.06f;
        }
        else if (Camera.main.aspect >= 1.5f)
        {
            print("3:2");
            X -= 0.058f;
        }
        else if (Camera.main.aspect > 1.3f)
        {
            print("4:3");
            X -= 0.058f;
        }
        else
        {
            print("unknown aspect");
            // Aspects of 1.3 or less, such as 5:4, get the same 0.058 shift as 3:2 and 4:3.
            X -= 0.058f;
        }

        Vector3 newLeft = new Vector3(X, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
        cameraLeft.transform.position = newLeft;

        //----translated words---------------

        hiddenObjectsInThisGame_left[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.headStatue;
        // Each left object and the right object at the same index receive the same word, so both
        // halves of a pair show one label.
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

        // StartGame runs once after the controller's start delay; Update does nothing until
        // StartGame sets Variables.startGame.
        Invoke("StartGame", gameController.startGameTime);
    }//start

    private void StartGame()
    {
        // Only game number 5 of level ten proceeds, so this object stays idle while another game
        // of the level is active.
        if (GeneralSettings.world2GameNumberInLevel[8] == 5)
        {
            Variables.startGame = true;

                        // The right array is indexed with the left array's counter, so the right
                        // array must be at least as long as the left. All colliders start off, and
                        // only the pairs chosen in RemoveFromScreen become clickable again.
                        for (int i = 0; i < hiddenObjectsInThisGame_left.Length; ++i)
            {
                hiddenObjectsInThisGame_left[i].collider2D.enabled = false;
                hiddenObjectsInThisGame_right[i].collider2D.enabled = false;
            }

            //sets a dictionary for all hidden objects in this game
            gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame_left.Length);

            // Dictionary.Add throws on a repeated key, so every left object needs a distinct
            // hiddenObjectName.
            for (int i = 0; i < hiddenObjectsInThisGame_left.Length; ++i)
            {
                gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
            } //for

            ///gets keys
            keys = new List<String>(gameController.hiddenObjectsDictionary.Keys);

            ////sets items in the list
            gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
            // The four list slots are filled from the first four dictionary keys, which requires
            // at least four entries.
            gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
            gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
            gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];

            // Runs after the colliders are disabled, so the colliders it enables are not switched
            // off again by the loop above.
            RemoveFromScreen();

        }//game five
    }//start game

    /// <summary>
    /// Each frame of an active round checks for a click first and then for victory, so the click
    /// that completes the set ends the round in that same frame.
    /// </summary>
    private void Update()
    {
        if (Variables.startGame)
        {
            FindHiddenObjects();
            Win();
            gameController.PauseGameOnFiveWrongAnswers();
        }//start game
    }//update

    /// <summary>
    /// Chooses numberOfObjects distinct pairs whose left object lies strictly inside the left
    /// camera's view and makes each one a difference by hiding the picture on one side.
    /// </summary>
    public void RemoveFromScreen()
    {
        // World points at the left and right edges of cameraLeft's view; only their x values are
        // used. With edges at x -3 and 3, an object qualifies only if its x is between -2.8 and
        // 2.8.
        var left = cameraLeft.ViewportToWorldPoint(new Vector3(0, 0, cameraLeft.nearClipPlane));
        var right = cameraLeft.ViewportToWorldPoint(new Vector3(1, 0, cameraLeft.nearClipPlane));

        for (int i = 0; i < numberOfObjects; ++i)
        {
            // Draws a new index until it is not already in randomNumber, which keeps the picks
            // distinct.
            int randomItem = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);

            while (randomNumber.Contains(randomItem))
            {
                randomItem = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
            }//while

            // If the drawn object lies within 0.2 units of a screen edge or beyond it, a new
            // distinct index is drawn. This repeats until an on-screen object is found, so enough
            // such objects must exist for the loop to end.
            while (!(hiddenObjectsInThisGame_left[randomItem].transform.position.x > (left.x + 0.2f) && hiddenObjectsInThisGame_left[randomItem].transform.position.x < (right.x - 0.2f)))
            {
                randomItem = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);

                while (randomNumber.Contains(randomItem))
                {
                    randomItem = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
                }//while

                print(" is outside screen");
            }//while

            // The index is stored only after it passes both checks, so later draws will not pick
            // it again.
            randomNumber[i] = randomItem;
            print("i: " + i);

            //---choose left or right side which we keep---------------------------------

            if (Randomness.RndRange(1, 3) == 1)
            {
                // The side comes from a random draw: a result of 1 hides the left object's
                // AnimationHolder/Picture child, and any other result hides the right one. The
                // object and its collider stay active, so either side can be clicked.
                hiddenObjectsInThisGame_left[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            }
            else
            {
                hiddenObjectsInThisGame_right[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            }

        }//for i

        // Runs as a second pass over the chosen indices after every pick is made, so the colliders
        // are enabled only once the whole set has been chosen.
        for (int i = 0; i < numberOfObjects; ++i)
        {
            print("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().translatedWord);
            // Left and right objects get the same hiddenObjectName in the scene, so the right-side
            // name identifies the pair. The controller enables colliders by that name, after
            // StartGame has disabled them all.
            gameController.EnableCollider(hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);
        }//for i
    }//remove from screen

    /// <summary>
    /// Runs every frame while the round is active. Clearing Variables.startGame and raising the
    /// game number to 6 make sure the progress, coins and points below are added only once.
    /// </summary>
    private void Win()
    {
        if (GeneralSettings.world2GameNumberInLevel[8] == 5 && gameController.numberOfHiddenObjects == numberOfObjects)
        {
            Variables.startGame = false;

            // The coroutine waits 1 second and then schedules the menu 1.1 seconds later, so the
            // high-score menu appears about 2.1 seconds after the last find.
            StartCoroutine(WiatBeforeEnding());

            GeneralSettings.world2GameNumberInLevel[8]++;

            GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
            GeneralSettings.world2Points[8] += gameController.pointsSum;

            // Saves the advanced game number, the coin total and the level points so they are kept
            // across sessions.
            PlayerPrefs.SetInt("levelTenGameNumber", GeneralSettings.world2GameNumberInLevel[8]);
            PlayerPrefs.SetInt("coins", GeneralSettings.coins);
            PlayerPrefs.SetInt("pointsInLevelTen", GeneralSettings.world2Points[8]);
            PlayerPrefs.Save();
        }//if
    }//victory

    /// <summary>
    /// Delay before the menu is shown; the Invoke adds a further 1.1 seconds to the one-second
    /// wait.
    /// </summary>
    private IEnumerator WiatBeforeEnding()
    {
        yield return new WaitForSeconds(1f);

        Invoke("CallFinishLevelHolder", 1.1f);
    }//wait before finishing game

    /// <summary>
    /// Resets the combo, shows the high-score menu, and sends FinishHolderInHighScoreMenu to the
    /// high-score script. RequireReceiver makes Unity log an error if no component on that object
    /// handles the message.
    /// </summary>
    private void CallFinishLevelHolder()
    {
        gameController.ResetCombo();
        gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
        gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu", SendMessageOptions.RequireReceiver);
    }//finish

    /// <summary>
    /// Sorts each mouse press by the name the controller's 2D raycast returns. A background name
    /// counts as a wrong answer, a UI or frame name or an empty string is ignored, and any other
    /// name is looked up as a hidden object.
    /// </summary>
    private void FindHiddenObjects()
    {
        if (GeneralSettings.world2GameNumberInLevel[8] == 5)
        {
            if (Input.GetMouseButtonDown(0))
            {
                clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
                string result = gameController.RaycastFunct2D(Input.mousePosition);

                print("result: " + result);

                // Both raycasts use the same mouse position in the same frame.
                if (clickedOn.Equals(result))
                {
                    if ((result.Equals("BackgroundLeft")) || (result.Equals("BackgroundRight")))
                    {
                        print("background: ");

                        if (result.Equals("BackgroundLeft"))
                        {
                            // The flag tells WrongAnswer which panel was clicked: true for the
                            // left background and false for the right.
                            gameController.WrongAnswer(true);
                        }
                        else
                        {
                            gameController.WrongAnswer(false);
                        }
                    }//if
                    else if (result.Equals("Buttons") || (result.Equals("BuyCoins")) || (result.Equals("ButtonPause")) || (result.Equals("ButtonHint")) || (result.Equals(string.Empty)) || (result.Equals("ColliderLeft")) || (result.Equals("ColliderRight")))
                    {
                        print("other: ");
                        // This return also skips ComboByTime at the end of the method for this
                        // frame.
                        return;
                    }
                    else
                    {
                        print("object: ");

                        // GameObject.Find looks the object up by the name the raycast returned, so
                        // object names in the scene must be distinct.
                        GameObject objectToCheck = GameObject.Find(result);

                        // Only pairs whose colliders were enabled through RemoveFromScreen and not
                        // yet found can score. SpawnCheckImage then disables both sides, so a
                        // second click on the same pair does nothing.
                        if (objectToCheck.collider2D.enabled == true)
                        {
                            // The bingo is placed before the counter and score change, so its
                            // multiplier text shows the combo state from before FillCombo runs for
                            // this find.
                            SetBingo(result, objectToCheck);

                            gameController.numberOfHiddenObjects++;

                            gameController.scoreText.text = gameController.numberOfHiddenObjects + " / " + numberOfObjects;

                            gameController.AddScore(pointsPerObject);

                            key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
                            value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;
                            gameController.ChangeObjectInList(key, value);
                            gameController.FillCombo();
                            gameController.ResetWrongAnswers();
                            gameController.DisableHint();

                            SpawnCheckImage(objectToCheck);
                        }//if colliders are enabled, so the object will be checked
                    }//else
                }//if
            }//if mouse is pressed
            // Runs every frame of game 5, with or without a click, except in frames where a UI
            // click returned above.
            gameController.ComboByTime();
        }//if
    }//find hidden objects

    /// <summary>
    /// Object names must have the form Object_&lt;id&gt;_&lt;Side&gt;. For example, clicking
    /// "Object_12_Right" splits into ["Object", "12", "Right"], which yields the partner
    /// "Object_12_Left". A name with fewer than three parts throws an exception.
    /// </summary>
    public void SpawnCheckImage(GameObject item)
    {
        GameObject checkerCopy;
        string itemName = item.name;
        string leftObject;
        string rightObject;

        char separator = '_';
        string[] separated = itemName.Split(separator);

        // Any third part other than "Right" is treated as the left object, so the partner name is
        // built with "_Right".
        if (separated[2] == "Right")
        {
            rightObject = item.name;
            leftObject = "Object_" + separated[1] + "_Left";
        }//if
        else
        {
            rightObject = "Object_" + separated[1] + "_Right";
            leftObject = item.name;
        }//else

        // Both halves are looked up by name so the checker can mark the same pair on both
        // canvases, whichever side was clicked.
        GameObject tempLeft = GameObject.Find(leftObject);
        GameObject tempRight = GameObject.Find(rightObject);

        //right window canvas
        checkerCopy = Instantiate(checker) as GameObject;
        checkerCopy.transform.SetParent(canvasRight.transform, false);
        // The checker is scaled to 0.8 and moved to the object's position converted into the
        // canvas's local space.
        checkerCopy.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        checkerCopy.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(tempRight.transform.position);
        checkerCopy.SetActive(true);
        // Sibling index 0 makes the checker the first child of the canvas, so the canvas draws it
        // before its other children.
        checkerCopy.transform.SetSiblingIndex(0);

        // Both colliders of the pair are disabled, which keeps a pair from being counted twice.
        tempLeft.collider2D.enabled = false;

        //left window canvas
        checkerCopy = Instantiate(checker) as GameObject;
        checkerCopy.transform.SetParent(canvasLeft.transform, false);
        checkerCopy.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        checkerCopy.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(tempLeft.transform.position);
        checkerCopy.SetActive(true);
        checkerCopy.transform.SetSiblingIndex(0);

        tempRight.collider2D.enabled = false;
    }//spawn check image

    /// <summary>
    /// Moves the shared bingo object to the clicked side's canvas and the clicked position,
    /// restarts its animation, and sets its multiplier label from the combo flags.
    /// </summary>
    private void SetBingo(string result, GameObject item)
    {
        string name = item.name;
        print(name);
        char separator = '_';
        string[] separated = name.Split(separator);

        // A third name part that is neither "Right" nor "Left" leaves the bingo on whichever
        // canvas it was on before.
        if (separated[2] == "Right")
        {
            gameController.bingos.bingo.transform.SetParent(canvasRight.transform);
        }//if
        else if (separated[2] == "Left")
        {
            gameController.bingos.bingo.transform.SetParent(canvasLeft.transform);
        }

        stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);

        // When the animator is already in the bingo state, Play with a normalized time of 0
        // restarts it from the beginning, so quick finds in a row each show the full animation.
        if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
        {
            gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
        }

        gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
        gameController.bingos.bingo.transform.position = item.transform.position;

        // The flags are checked in order from 2x to 6x, and the first one that is set decides the
        // text; when none is set the label shows "X1".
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
    }//set bingo 
}//main
