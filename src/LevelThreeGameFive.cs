/*
 * Runs one round of level three, game five: the player finds object pairs whose picture is hidden
 * on one of two side-by-side views, one seen by a left camera and one by a right camera. Start
 * moves both cameras by one random x offset, nudges the left one by an aspect-ratio offset, and
 * schedules StartGame. StartGame labels every pair with its translated word, builds the
 * controller's name-to-word dictionary and calls RemoveFromScreen, which hides one side of
 * numberOfObjects random pairs and passes their names to EnableCollider. Update then polls clicks
 * through FindHiddenObjects, which scores a hit pair, while Win saves progress once all pairs are
 * found and shows the high score menu after a delay. The left and right arrays are index-aligned,
 * so entry i on each side is the same object.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/*
 * Name of hidden object = Translated word! In order to find which object to destroy when word on jumbled boxes is found.
 * It doesn't search for one name on target but for all.
 * "Hidden object" name for object is irrelevant and only used where it should be visible to the player.
 */

public class LevelThreeGameFive : MonoBehaviour
{
    /// <summary>
    /// Shared controller that holds the score text, the name-to-word dictionary, item labels, combo
    /// and bingo state; most changes to game state go through it.
    /// </summary>
    public GameControllerLevelThree gameController;

    //i know that it says hidden objects in this game, but it is not. this is to say which objects are in this game
    public GameObject[] hiddenObjectsInThisGame_left, hiddenObjectsInThisGame_right;
    /// <summary>
    /// Keys of the controller dictionary in its enumeration order; only the first four are read, to
    /// fill the item labels.
    /// </summary>
    private List<string> keys;
    /// <summary>
    /// clickedOn holds the first raycast result of a click; key and value hold the name and word of
    /// the last found pair, passed to ChangeObjectInList.
    /// </summary>
    private string clickedOn, key, value, test;
    /// <summary>
    /// Score passed to AddScore for each found pair; set in Start.
    /// </summary>
    private int pointsPerObject;
    private AnimatorStateInfo stateInfo;
    public GameObject checker, canvasLeft, canvasRight;
    public Camera cameraLeft, cameraRight;
    /// <summary>
    /// Public, but Start overwrites it with a random value between -2.5 and 2.5, so a value set in
    /// the inspector has no effect.
    /// </summary>
    public float randomCameraPosition;
    /// <summary>
    /// Number of pairs to hide and to find; the round is won when the controller's found count
    /// equals it. It must not exceed the length of randomNumber, which RemoveFromScreen indexes
    /// with the same counter.
    /// </summary>
    public int numberOfObjects = 6;
    /// <summary>
    /// Indices of the pairs picked by RemoveFromScreen, one slot per pair to find.
    /// </summary>
    private int[] randomNumber = new int[6];

    private void Start()
    {
        clickedOn = key = value = string.Empty;
        pointsPerObject = 10000;

        // The score reads found over total, for example "0 / 6" with the default count.
        gameController.scoreText.text = "0" + " / " + numberOfObjects;

        //camera position change in order to rotate the two camera images 
        randomCameraPosition = Random.Range(-2.5f, 2.5f);

        // Both cameras get the same random x, so the two views stay aligned with each other while
        // their position changes every round.
        cameraLeft.transform.position = new Vector3(randomCameraPosition, cameraLeft.transform.position.y,
                                            cameraLeft.transform.position.z);
        cameraRight.transform.position = new Vector3(randomCameraPosition, cameraRight.transform.position.y,
                                            cameraRight.transform.position.z);
        // Only the left camera receives the aspect offset below; the right camera keeps the plain
        // random x.
        var cameraXposition = cameraLeft.transform.position.x;

        //every aspect ratio has its desirable position that shows the best
        if (Camera.main.aspect > 1.7f)
        {
            // Branches are tested top-down and the first match wins: an aspect of 1.78 subtracts
            // 0.075, so a random x of 1.0 ends at 0.925.
            Debug.Log("16:9");
            cameraXposition -= 0.075f;
        }
        else if (Camera.main.aspect > 1.6f)
        {
            Debug.Log("15:9");
            cameraXposition -= 0.06f;
        }
        else if (Camera.main.aspect >= 1.6f)
        {
            Debug.Log("16:10");
            cameraXposition -= 0.06f;
        }
        else if (Camera.main.aspect >= 1.5f)
        {
            Debug.Log("3:2");
            cameraXposition -= 0.058f;
        }
        else if (Camera.main.aspect > 1.3f)
        {
            Debug.Log("4:3");
            cameraXposition -= 0.058f;
        }
        else
        {
            Debug.Log("unknown aspect");
            cameraXposition -= 0.058f;
        }

        //assign new camera position
        var cameraPosition = new Vector3(cameraXposition, cameraLeft.transform.position.y,
                                            cameraLeft.transform.position.z);
        // The adjusted x is written to the left camera only.
        cameraLeft.transform.position = cameraPosition;

        // The delay in seconds comes from the controller; StartGame runs once after it.
        Invoke("StartGame", gameController.startGameTime);
    }

    private void StartGame()
    {
        // Acts only when level three's current game number is 5, so the script does nothing while
        // another game of the level is current.
        if (GeneralSettings.gameNumberInLevel[3] == 5)
        {
            // Setting this lets Update start polling clicks and checking for a win.
            Variables.startGame = true;
            // All colliders go off first, so clicks hit no object until RemoveFromScreen passes
            // the picked names to EnableCollider. The loop bound uses the left length, so the
            // right array must be at least as long.
            for (var i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
            {
                hiddenObjectsInThisGame_left[i].collider2D.enabled = false;
                hiddenObjectsInThisGame_right[i].collider2D.enabled = false;
            }
            // The fixed indices 0 to 43 require both arrays to hold at least 44 objects in the
            // same order.
            hiddenObjectsInThisGame_left[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.windowBlind;
            hiddenObjectsInThisGame_left[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.binoculars;
            hiddenObjectsInThisGame_left[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.washingMachine;
            hiddenObjectsInThisGame_left[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.pumpkin;
            hiddenObjectsInThisGame_left[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.beerKeg;
            hiddenObjectsInThisGame_left[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.amplifier;
            hiddenObjectsInThisGame_left[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.stool;
            hiddenObjectsInThisGame_left[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenGiraffe;
            hiddenObjectsInThisGame_left[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.guitar;
            hiddenObjectsInThisGame_left[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.surfboard;
            hiddenObjectsInThisGame_left[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.present;
            hiddenObjectsInThisGame_left[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.trumpet;
            hiddenObjectsInThisGame_left[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.hydrant;
            hiddenObjectsInThisGame_left[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.securityCamera;
            hiddenObjectsInThisGame_left[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.tireSwing;
            hiddenObjectsInThisGame_left[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.radio;
            hiddenObjectsInThisGame_left[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenPlane;
            hiddenObjectsInThisGame_left[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.hanger;
            hiddenObjectsInThisGame_left[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.speedLimitSign;
            hiddenObjectsInThisGame_left[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.satelliteDish;
            hiddenObjectsInThisGame_left[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.number3;
            hiddenObjectsInThisGame_left[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.blueFlower;
            hiddenObjectsInThisGame_left[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.boomerang;
            hiddenObjectsInThisGame_left[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.speaker;
            hiddenObjectsInThisGame_left[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.discoball;
            hiddenObjectsInThisGame_left[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.spotlight;
            hiddenObjectsInThisGame_left[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.globe;
            hiddenObjectsInThisGame_left[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.birdCage;
            hiddenObjectsInThisGame_left[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.fan;
            hiddenObjectsInThisGame_left[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.redCar;
            hiddenObjectsInThisGame_left[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.stopSign;
            hiddenObjectsInThisGame_left[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.pigPin;
            hiddenObjectsInThisGame_left[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.carnevalMask;
            hiddenObjectsInThisGame_left[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.voleyballBall;
            hiddenObjectsInThisGame_left[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.frogPin;
            hiddenObjectsInThisGame_left[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.redVase;
            hiddenObjectsInThisGame_left[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.garbageCan;
            hiddenObjectsInThisGame_left[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.lizard;
            hiddenObjectsInThisGame_left[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.airConditioner;
            hiddenObjectsInThisGame_left[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.shipsWheel;
            hiddenObjectsInThisGame_left[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.megaphone;
            hiddenObjectsInThisGame_left[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.bearPin;
            hiddenObjectsInThisGame_left[42].GetComponent<HiddenObject>().translatedWord = LanguageManager.birdPin;
            hiddenObjectsInThisGame_left[43].GetComponent<HiddenObject>().translatedWord = LanguageManager.plushBunny;

            // The right side gets the same word at each index as the left, so a pair reads the
            // same word from either side.
            hiddenObjectsInThisGame_right[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.windowBlind;
            hiddenObjectsInThisGame_right[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.binoculars;
            hiddenObjectsInThisGame_right[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.washingMachine;
            hiddenObjectsInThisGame_right[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.pumpkin;
            hiddenObjectsInThisGame_right[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.beerKeg;
            hiddenObjectsInThisGame_right[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.amplifier;
            hiddenObjectsInThisGame_right[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.stool;
            hiddenObjectsInThisGame_right[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenGiraffe;
            hiddenObjectsInThisGame_right[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.guitar;
            hiddenObjectsInThisGame_right[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.surfboard;
            hiddenObjectsInThisGame_right[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.present;
            hiddenObjectsInThisGame_right[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.trumpet;
            hiddenObjectsInThisGame_right[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.hydrant;
            hiddenObjectsInThisGame_right[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.securityCamera;
            hiddenObjectsInThisGame_right[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.tireSwing;
            hiddenObjectsInThisGame_right[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.radio;
            hiddenObjectsInThisGame_right[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenPlane;
            hiddenObjectsInThisGame_right[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.hanger;
            hiddenObjectsInThisGame_right[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.speedLimitSign;
            hiddenObjectsInThisGame_right[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.satelliteDish;
            hiddenObjectsInThisGame_right[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.number3;
            hiddenObjectsInThisGame_right[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.blueFlower;
            hiddenObjectsInThisGame_right[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.boomerang;
            hiddenObjectsInThisGame_right[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.speaker;
            hiddenObjectsInThisGame_right[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.discoball;
            hiddenObjectsInThisGame_right[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.spotlight;
            hiddenObjectsInThisGame_right[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.globe;
            hiddenObjectsInThisGame_right[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.birdCage;
            hiddenObjectsInThisGame_right[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.fan;
            hiddenObjectsInThisGame_right[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.redCar;
            hiddenObjectsInThisGame_right[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.stopSign;
            hiddenObjectsInThisGame_right[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.pigPin;
            hiddenObjectsInThisGame_right[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.carnevalMask;
            hiddenObjectsInThisGame_right[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.voleyballBall;
            hiddenObjectsInThisGame_right[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.frogPin;
            hiddenObjectsInThisGame_right[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.redVase;
            hiddenObjectsInThisGame_right[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.garbageCan;
            hiddenObjectsInThisGame_right[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.lizard;
            hiddenObjectsInThisGame_right[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.airConditioner;
            hiddenObjectsInThisGame_right[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.shipsWheel;
            hiddenObjectsInThisGame_right[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.megaphone;
            hiddenObjectsInThisGame_right[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.bearPin;
            hiddenObjectsInThisGame_right[42].GetComponent<HiddenObject>().translatedWord = LanguageManager.birdPin;
            hiddenObjectsInThisGame_right[43].GetComponent<HiddenObject>().translatedWord = LanguageManager.plushBunny;

            //only the "left" part of the object is in the dictionary, but both sides are needed. You can't use the checkMouseClick because it only leads to that first passed object!
            gameController.hiddenObjectsDictionary =
                new Dictionary<string,string>(hiddenObjectsInThisGame_left.Length);
            // Dictionary.Add throws on a repeated key, so every left object needs a distinct
            // hiddenObjectName.
            for (var i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
            {
                gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().hiddenObjectName,
                                    hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
            }

            // A list copy of the keys lets them be read by position.
            keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);

            //fill items here according to keys
            gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
            // The four label slots take the words of the first four dictionary keys, which
            // requires at least four entries.
            gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
            gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
            gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];

            // This must run after the dictionary is filled, because EnableCollider does nothing
            // while it is empty.
            RemoveFromScreen();
        }
    }

    /// <summary>
    /// Runs every frame but does nothing until StartGame sets the flag; once Win clears it, clicks,
    /// win checks and the wrong-answer pause all stop.
    /// </summary>
    private void Update()
    {
        if (Variables.startGame)
        {
            FindHiddenObjects();
            // Win runs after FindHiddenObjects, so a pair found this frame can end the round in
            // the same frame.
            Win();
            gameController.PauseGameOnFiveWrongAnswers();
        }
    }

    //for each of those objects, regardless of left or right SetActive to false the image
    public void RemoveFromScreen()
    {
        // Both bounds come from the left camera: viewport x 0 and x 1 on its bottom edge, at the
        // near clip plane, give the world x of its left and right edges.
        var screenLeftWorldPoint = cameraLeft.ViewportToWorldPoint(new Vector3(0, 0, cameraLeft.nearClipPlane));
        var screenRightWorldPoint = cameraLeft.ViewportToWorldPoint(new Vector3(1, 0, cameraLeft.nearClipPlane));

        for(var i = 0; i < numberOfObjects; i++)
        {
            // Random index into the object arrays, drawn again until it is not already in
            // randomNumber.
            var randomIndex = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
            // With numberOfObjects at 6, the slot being filled still holds 0 during the check, so
            // index 0 always counts as taken and is never picked.
            while(randomNumber.Contains(randomIndex))
            {
                randomIndex = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
            }
            // Also draws again until the left object's x lies more than 0.2 world units inside
            // both edges, repeating the uniqueness check on each draw. With edges at -5 and 5, x
            // must be between -4.8 and 4.8. The loop ends only once an unused index inside these
            // bounds is drawn.
            while(!(hiddenObjectsInThisGame_left[randomIndex].transform.position.x > (screenLeftWorldPoint.x + 0.2f)) || !(hiddenObjectsInThisGame_left[randomIndex].transform.position.x < (screenRightWorldPoint.x - 0.2f)))
            {
                randomIndex = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
                while(randomNumber.Contains(randomIndex))
                {
                    randomIndex = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
                }
                Debug.Log(" is outside screen");
            }

            // The index is stored only after both checks pass.
            randomNumber[i] = randomIndex;
            Debug.Log("i: " + i);
            // Hides the picture on one side of the pair only: the left when the draw returns 1,
            // the right otherwise. The other side keeps its picture.
            if(Randomness.RndRange(1, 3) == 1)
            {
                // Transform.Find returns null when the child path is missing, and this line then
                // throws, so every object needs an AnimationHolder/Picture child.
                hiddenObjectsInThisGame_left[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            }
            else
            {
                hiddenObjectsInThisGame_right[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            }
        }

        // A second pass, run after all picks are stored, passes each picked pair's name to the
        // controller.
        for(var i = 0; i < numberOfObjects; i++)
        {
            Debug.Log("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().translatedWord);
            // The name is read from the right object. Both sides were given the same
            // hiddenObjectName in the scene, so this one name stands for the pair.
            gameController.EnableCollider(hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);
        }
    }

    /// <summary>
    /// Checked every frame while the round runs; clearing startGame and raising the game number
    /// make it fire only once.
    /// </summary>
    private void Win()
    {
        if (GeneralSettings.gameNumberInLevel[3] == 5 &&
            gameController.numberOfHiddenObjects == numberOfObjects)
        {
            // Clearing the flag stops Update from calling Win again.
            Variables.startGame = false;

            // Only the ending UI waits; the progress below is saved at once.
            StartCoroutine(WiatBeforeEnding());
            // Raising the game number moves level three to its next game and also makes every "==
            // 5" check in this script false.
            GeneralSettings.gameNumberInLevel[3]++;
            GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
            GeneralSettings.points[3] += gameController.pointsSum;
            // The three values go to PlayerPrefs under fixed keys, and Save writes them out.
            PlayerPrefs.SetInt("levelThreeGameNumber", GeneralSettings.gameNumberInLevel[3]);
            PlayerPrefs.SetInt("coins", GeneralSettings.coins);
            PlayerPrefs.SetInt("pointsInLevelThree", GeneralSettings.points[3]);
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// Waits 1 second, then schedules CallFinishLevelHolder 1.1 seconds later, about 2.1 seconds
    /// after the win.
    /// </summary>
    IEnumerator WiatBeforeEnding()
    {
        yield return new WaitForSeconds(1.0f);
        Invoke("CallFinishLevelHolder", 1.1f);
    }

    /// <summary>
    /// Resets the combo, shows the high score menu, and calls FinishHolderInHighScoreMenu on the
    /// high score script by name through SendMessage.
    /// </summary>
    private void CallFinishLevelHolder()
    {
        gameController.ResetCombo();
        gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
        gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
    }

    //inside raycast
    private void FindHiddenObjects()
    {
        if (GeneralSettings.gameNumberInLevel[3] == 5)
        {
            if (Input.GetMouseButtonDown(0))
            {
                // Name under the cursor from the controller's 2D raycast; the empty string is
                // treated below as a click on nothing.
                clickedOn = gameController.RaycastFunct2D(Input.mousePosition);

                // A second raycast at the same point; the branches below run only when both
                // results match.
                string result = gameController.RaycastFunct2D(Input.mousePosition); //to see what collider is actually hit
                Debug.Log("result: " + result);
                if (clickedOn.Equals(result))
                {
                    // A click on either background counts as a wrong answer, passing true for the
                    // left side and false for the right.
                    if (result.Equals("BackgroundLeft") || result.Equals("BackgroundRight"))
                    {
                        Debug.Log("background: ");
                        if(result.Equals("BackgroundLeft")) {gameController.WrongAnswer(true);}
                        else {gameController.WrongAnswer(false);}
                    }
                    else if (result.Equals("Buttons") || result.Equals("BuyCoins") ||
                             result.Equals("ButtonPause") || result.Equals("ButtonHint") ||
                             result.Equals(string.Empty) || result.Equals("ColliderLeft") || result.Equals("ColliderRight"))
                    {
                        // Clicks on UI, on nothing or on the border colliders are ignored; the
                        // return also skips ComboByTime for this frame.
                        Debug.Log("other: ");
                        return;
                    }
                    else
                    {
                        Debug.Log("object: ");
                        // The hit object is looked up by name, so names of hittable objects must
                        // be unique in the scene.
                        var item = GameObject.Find(result);
                        // A found pair has both colliders turned off by SpawnCheckImage, so if a
                        // disabled collider is still reported, nothing is scored a second time.
                        if (item.collider2D.enabled)
                        {
                            SetBingo(result, item);
                            // This count drives the score text and the win check.
                            gameController.numberOfHiddenObjects++;
                            gameController.scoreText.text = gameController.numberOfHiddenObjects + " / " + numberOfObjects;
                            gameController.AddScore(pointsPerObject);
                            // Name and word are read from the clicked side; both sides share them,
                            // so either side gives the same entry.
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
            // Runs every frame of this game, click or not, except in a frame where an ignored
            // target returned early.
            gameController.ComboByTime();
        }
    }

    //checker on both sides
    public void SpawnCheckImage(GameObject item)
    {
        GameObject newChecker;
        var itemName = item.name;
        string left, right;
        // Names must have the form "Object_<id>_<Side>", with the id in words[1] and the side in
        // words[2]. For example "Object_12_Right" gives the partner name "Object_12_Left".
        var words = itemName.Split('_');
        if (words[2] == "Right")
        {
            right = item.name;
            left = "Object_" + words[1] + "_Left";
        }
        else
        {
            right = "Object_" + words[1] + "_Right";
            left = item.name;
        }
        var leftCheckerImageplacement = GameObject.Find(left);
        var rightCheckerImageplacement = GameObject.Find(right);
        // One checker is made for each canvas; SetParent with false keeps the prefab's local
        // values instead of its world position, and the scale is set to 0.8.
        newChecker = Instantiate(this.checker) as GameObject;
        newChecker.transform.SetParent(canvasRight.transform, false); //spawn it in right canvas
        newChecker.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        // The anchored position is the object's world position converted into the canvas's local
        // space, so the mark sits over the object on that view.
        newChecker.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(rightCheckerImageplacement.transform.position);
        newChecker.SetActive(true);
        // Sibling index 0 draws the checker before the canvas's other children, so it sits behind
        // them.
        newChecker.transform.SetSiblingIndex(0);
        // Turning off both colliders keeps the pair from being found again.
        leftCheckerImageplacement.collider2D.enabled = false;
        newChecker = Instantiate(this.checker) as GameObject;
        newChecker.transform.SetParent(canvasLeft.transform, false); //left canvas
        newChecker.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        newChecker.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(leftCheckerImageplacement.transform.position);
        newChecker.SetActive(true);
        newChecker.transform.SetSiblingIndex(0);
        rightCheckerImageplacement.collider2D.enabled = false;
    }

    private void SetBingo(string result, GameObject item)
    {
        var itemName = item.name;
        Debug.Log(itemName);
        var words = itemName.Split('_');
        // The bingo moves to the canvas of the clicked side; any other suffix leaves its parent
        // unchanged. SetParent without a second argument keeps its world position.
        if (words[2] == "Right")
        {
            gameController.bingos.bingo.transform.SetParent(canvasRight.transform);
        }
        else if (words[2] == "Left")
        {
            gameController.bingos.bingo.transform.SetParent(canvasLeft.transform);
        }

        // Reads animator layer 0; if the bingo state is already playing, it restarts at normalized
        // time 0, so a quick second find replays the animation from the start.
        stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
        if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
        {
            gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
        }

        gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash); //BINGO
        // The bingo is placed over the clicked object.
        gameController.bingos.bingo.transform.position = item.transform.position;
        // The first true combo flag wins, checked from 2x up to 6x; when none is set the text
        // shows X1.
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
            gameController.bingos.bingoMultiplierText.text = "X1"; //for display reasons
        }
    }
}
