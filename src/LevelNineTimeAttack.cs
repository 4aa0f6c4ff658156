/*
 * Runs a timed round of a two-view hidden-object scene, where left and right object arrays hold
 * twins by index. Start puts both cameras at one shared random x, nudges the left camera by aspect
 * ratio and assigns translated words. After a delay, StartTimeAttackMode builds a shuffled
 * name-to-word list and hides one picture of each randomly chosen pair. Update then polls clicks
 * each frame while Variables.startGame is true; a hit on an enabled object scores, marks both
 * twins and disables their colliders. The round ends when the controller's timer reads zero or the
 * found count reaches numberOfObjects, which saves coins and points and opens the high-score menu.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class LevelNineTimeAttack : MonoBehaviour
{
    /// <summary>
    /// Shared controller through which score text, the word dictionary, combos, hints, bingo
    /// display and menus are all reached.
    /// </summary>
    public GameControllerLevelNine gameControllerTA;

    /// <summary>
    /// The two arrays are parallel: index i must be the same object on both sides, because words
    /// are set by index and RemoveFromScreen picks one index and hides either side's picture.
    /// </summary>
    public GameObject[] hiddenObjectsInThisGame_left;
    public GameObject[] hiddenObjectsInThisGame_right;    

    private List<string> keys;

    private string clickedOn;
    private string key;
    private string value;
    private string test;

    /// <summary>
    /// Score passed to AddScore for each found object; set to 10000 in Start.
    /// </summary>
    private int pointsPerObject;

    private AnimatorStateInfo stateInfo;

    public GameObject checker;
    public GameObject canvasLeft;
    public GameObject canvasRight;
    public Camera cameraLeft;
    public Camera cameraRight;

    /// <summary>
    /// Public, but overwritten in Start with a fresh random value each round.
    /// </summary>
    public float randomCameraPosition;

    /// <summary>
    /// Count of objects to hide and to find; WinTimeAttack compares the controller's found count
    /// with it, and the score text shows it as the total.
    /// </summary>
    public int numberOfObjects = 7;

    /// <summary>
    /// Indices chosen by RemoveFromScreen; Contains checks against it keep the picks distinct.
    /// </summary>
    private int[] randomNumber = new int[7];
    
    void Start()
    {
        clickedOn = key = value = string.Empty;        

        pointsPerObject = 10000;

        // With the default of 7 the score text starts as "0 / 7".
        gameControllerTA.scoreText.text = "0 / " + numberOfObjects;

        // Both cameras get the same x so the two views frame the same strip of the scene; the
        // float overload of Random.Range returns a value from -2.5 to 2.5 inclusive.
        randomCameraPosition = Random.Range(-2.5f, 2.5f);

        cameraLeft.transform.position = new Vector3(randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
        cameraRight.transform.position = new Vector3(randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);

        // The left camera is then shifted left by an amount set by Camera.main.aspect, with
        // branches tested top-down so the first match wins. For example, 16:9 ≈ 1.78 subtracts
        // 0.075, 1.65 subtracts 0.060, only exactly 1.6 reaches the third branch, and 4:3 ≈ 1.33
        // subtracts 0.058, as do all lower ratios.
        float x;

        x = cameraLeft.transform.position.x;

        if (Camera.main.aspect > 1.7f)
        {
            print("16:9");

            x -= 0.075f;
        }
        else if (Camera.main.aspect > 1.6f)
        {
            print("15:9");

            x -= 0.060f;
        }
        else if (Camera.main.aspect >= 1.6f)
        {
            print("16:10");

            x -= 0.060f;
        }
        else if (Camera.main.aspect >= 1.5f)
        {
            print("3:2");

            x -= 0.058f;
        }

        else if (Camera.main.aspect > 1.3f)
        {
            print("4:3");

            x -= 0.058f; 
        }
        else
        {
            print("unknown aspect");

            x -= 0.058f;       
        }

        Vector3 tmpVec3 = new Vector3(x, cameraLeft.transform.position.y, cameraLeft.transform.position.z);

        cameraLeft.transform.position = tmpVec3;

        // Words are assigned by fixed indices 0 to 44 on both arrays, so each array needs at least
        // 45 entries, with the scene objects in this order.
        hiddenObjectsInThisGame_left[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.pillow;
        hiddenObjectsInThisGame_left[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.dog;
        hiddenObjectsInThisGame_left[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.tennisBall;
        hiddenObjectsInThisGame_left[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.wine;
        hiddenObjectsInThisGame_left[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.key;
        hiddenObjectsInThisGame_left[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.redUmbrella;
        hiddenObjectsInThisGame_left[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.speaker;
        hiddenObjectsInThisGame_left[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.telescope;
        hiddenObjectsInThisGame_left[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.sewingMachine;
        hiddenObjectsInThisGame_left[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.beer;
        hiddenObjectsInThisGame_left[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.cat;
        hiddenObjectsInThisGame_left[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.lemonSqueezer;
        hiddenObjectsInThisGame_left[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.cabbage;
        hiddenObjectsInThisGame_left[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.extensionCord;
        hiddenObjectsInThisGame_left[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.ginger;
        hiddenObjectsInThisGame_left[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.skateboard;
        hiddenObjectsInThisGame_left[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.snorkel;
        hiddenObjectsInThisGame_left[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.bell;
        hiddenObjectsInThisGame_left[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.lantern;
        hiddenObjectsInThisGame_left[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.garbageCan;
        hiddenObjectsInThisGame_left[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.didgeridoo;
        hiddenObjectsInThisGame_left[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.radish;
        hiddenObjectsInThisGame_left[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.billiardBalls;
        hiddenObjectsInThisGame_left[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.chineseLute;
        hiddenObjectsInThisGame_left[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.voleyballBall;
        hiddenObjectsInThisGame_left[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.clock;
        hiddenObjectsInThisGame_left[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.toyPlane;
        hiddenObjectsInThisGame_left[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.goggles;
        hiddenObjectsInThisGame_left[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.radio;
        hiddenObjectsInThisGame_left[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.turrtleToy;
        hiddenObjectsInThisGame_left[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.bananas;
        hiddenObjectsInThisGame_left[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenGiraffe;
        hiddenObjectsInThisGame_left[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenZebra;
        hiddenObjectsInThisGame_left[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.duck;
        hiddenObjectsInThisGame_left[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.orange;
        hiddenObjectsInThisGame_left[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.toaster;
        hiddenObjectsInThisGame_left[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.kettle;
        hiddenObjectsInThisGame_left[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.snailStatue;
        hiddenObjectsInThisGame_left[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.underConstructionSign;
        hiddenObjectsInThisGame_left[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.dreamcatcher;
        hiddenObjectsInThisGame_left[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.glasses;
        hiddenObjectsInThisGame_left[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.heart;
        hiddenObjectsInThisGame_left[42].GetComponent<HiddenObject>().translatedWord = LanguageManager.airConditioner;
        hiddenObjectsInThisGame_left[43].GetComponent<HiddenObject>().translatedWord = LanguageManager.calculator;
        hiddenObjectsInThisGame_left[44].GetComponent<HiddenObject>().translatedWord = LanguageManager.pigeon;

        hiddenObjectsInThisGame_right[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.pillow;
        hiddenObjectsInThisGame_right[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.dog;
        hiddenObjectsInThisGame_right[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.tennisBall;
        hiddenObjectsInThisGame_right[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.wine;
        hiddenObjectsInThisGame_right[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.key;
        hiddenObjectsInThisGame_right[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.redUmbrella;
        hiddenObjectsInThisGame_right[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.speaker;
        hiddenObjectsInThisGame_right[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.telescope;
        hiddenObjectsInThisGame_right[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.sewingMachine;
        hiddenObjectsInThisGame_right[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.beer;
        hiddenObjectsInThisGame_right[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.cat;
        hiddenObjectsInThisGame_right[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.lemonSqueezer;
        hiddenObjectsInThisGame_right[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.cabbage;
        hiddenObjectsInThisGame_right[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.extensionCord;
        hiddenObjectsInThisGame_right[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.ginger;
        hiddenObjectsInThisGame_right[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.skateboard;
        hiddenObjectsInThisGame_right[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.snorkel;
        hiddenObjectsInThisGame_right[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.bell;
        hiddenObjectsInThisGame_right[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.lantern;
        hiddenObjectsInThisGame_right[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.garbageCan;
        hiddenObjectsInThisGame_right[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.didgeridoo;
        hiddenObjectsInThisGame_right[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.radish;
        hiddenObjectsInThisGame_right[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.billiardBalls;
        hiddenObjectsInThisGame_right[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.chineseLute;
        hiddenObjectsInThisGame_right[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.voleyballBall;
        hiddenObjectsInThisGame_right[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.clock;
        hiddenObjectsInThisGame_right[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.toyPlane;
        hiddenObjectsInThisGame_right[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.goggles;
        hiddenObjectsInThisGame_right[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.radio;
        hiddenObjectsInThisGame_right[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.turrtleToy;
        hiddenObjectsInThisGame_right[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.bananas;
        hiddenObjectsInThisGame_right[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenGiraffe;
        hiddenObjectsInThisGame_right[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenZebra;
        hiddenObjectsInThisGame_right[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.duck;
        hiddenObjectsInThisGame_right[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.orange;
        hiddenObjectsInThisGame_right[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.toaster;
        hiddenObjectsInThisGame_right[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.kettle;
        hiddenObjectsInThisGame_right[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.snailStatue;
        hiddenObjectsInThisGame_right[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.underConstructionSign;
        hiddenObjectsInThisGame_right[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.dreamcatcher;
        hiddenObjectsInThisGame_right[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.glasses;
        hiddenObjectsInThisGame_right[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.heart;
        hiddenObjectsInThisGame_right[42].GetComponent<HiddenObject>().translatedWord = LanguageManager.airConditioner;
        hiddenObjectsInThisGame_right[43].GetComponent<HiddenObject>().translatedWord = LanguageManager.calculator;
        hiddenObjectsInThisGame_right[44].GetComponent<HiddenObject>().translatedWord = LanguageManager.pigeon;

        // Invoke finds the method by its string name, so renaming StartTimeAttackMode needs this
        // string changed too.
        Invoke("StartTimeAttackMode", gameControllerTA.startGameTime);
        
    }

    /// <summary>
    /// Does anything only when world2GameNumberInLevel[7] is 1; otherwise Variables.startGame is
    /// not set here and the round never begins.
    /// </summary>
    void StartTimeAttackMode()
    {
        if (GeneralSettings.world2GameNumberInLevel[7] == 1)
        {
            Variables.startGame = true;
            // All colliders on both sides are turned off first, so only objects later passed to
            // EnableCollider can be clicked. The right array is indexed with the left array's
            // length, so it must be at least as long.
            for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
            {

                hiddenObjectsInThisGame_left[i].collider2D.enabled = false;
                hiddenObjectsInThisGame_right[i].collider2D.enabled = false;
            }

            //postavljanje prevedenih rijeci na dolje u prikazu pronadi
            gameControllerTA.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame_left.Length);

            // Dictionary.Add throws on a duplicate key, so every hiddenObjectName in the left
            // array must be unique.
            for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
            {
                gameControllerTA.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
            }

            //miješanje rječnika

            gameControllerTA.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameControllerTA.hiddenObjectsDictionary);

            // Key order is captured after the shuffle. The first four keys fill the four item
            // slots, so the dictionary needs at least four entries.
            keys = new List<string>(gameControllerTA.hiddenObjectsDictionary.Keys);

            gameControllerTA.items.item1text.text = gameControllerTA.hiddenObjectsDictionary[keys[0]];
            gameControllerTA.items.item2text.text = gameControllerTA.hiddenObjectsDictionary[keys[1]];
            gameControllerTA.items.item3text.text = gameControllerTA.hiddenObjectsDictionary[keys[2]];
            gameControllerTA.items.item4text.text = gameControllerTA.hiddenObjectsDictionary[keys[3]];

            // Runs after startGame is already true, so Update's click handling is live while the
            // chosen pictures are being hidden in this same call.
            RemoveFromScreen();
        }
    }	

    void Update()
    {
        // While startGame is true, click handling, the win check and the five-wrong-answers pause
        // all run every frame.
        if (Variables.startGame)
        {            
            FindHiddenObjects();
            WinTimeAttack();
            gameControllerTA.PauseGameOnFiveWrongAnswers();
        }
    }

    public void RemoveFromScreen()
    {

        // World points of the bottom-left and bottom-right corners of the left camera's view at
        // the near clip plane; only their x values are used, as horizontal screen bounds.
        Vector3 ViewportOrigin = cameraLeft.ViewportToWorldPoint(new Vector3(0f, 0f, cameraLeft.nearClipPlane));
        Vector3 ViewportBottomRight = cameraLeft.ViewportToWorldPoint(new Vector3(1f, 0f, cameraLeft.nearClipPlane));

        // For each of numberOfObjects slots, an index is drawn until it is not in randomNumber and
        // its left object's x lies more than 0.2 units inside both bounds. For example, if the
        // view spans -4 to 4, only x strictly between -3.8 and 3.8 is accepted. There must be
        // enough unused indices inside these bounds, or the draw loops keep running.
        for (int j = 0; j < numberOfObjects; j++)
        {
            int tmp = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);

            while (randomNumber.Contains(tmp))
            {
                tmp = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
            }

            while (!(hiddenObjectsInThisGame_left[tmp].transform.position.x > ViewportOrigin.x + 0.2f && hiddenObjectsInThisGame_left[tmp].transform.position.x < ViewportBottomRight.x - 0.2f))
            {
                tmp = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);

                // A redraw made for being off screen is checked for distinctness again before the
                // position test repeats.
                while (randomNumber.Contains(tmp))
                {
                    tmp = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
                }

                Debug.Log(" is outside screen");
            }

            randomNumber[j] = tmp;

            Debug.Log("i: " + j);
            // A return value of 1 hides the left picture; any other value hides the right one. The
            // child path "AnimationHolder/Picture" must exist on every object.
            if (Randomness.RndRange(1, 3) == 1)
            {
                hiddenObjectsInThisGame_left[randomNumber[j]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            }
            else
            {
                hiddenObjectsInThisGame_right[randomNumber[j]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            }
        }

        // Colliders are enabled by the right-side object's hiddenObjectName, whichever side's
        // picture was hidden.
        for (int j = 0; j < numberOfObjects; j++)
        {
            Debug.Log("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[j]].GetComponent<HiddenObject>().translatedWord);
            gameControllerTA.EnableCollider(hiddenObjectsInThisGame_right[randomNumber[j]].GetComponent<HiddenObject>().hiddenObjectName);
        }
    }
   
    /// <summary>
    /// The timer check comes before the found-count check, and both branches grant the same reward.
    /// Setting startGame to false first stops Update calling this again, so the reward is applied
    /// once. For example, 100 coins with coinsAddedOnEndOfLevel of 20 saves 120.
    /// </summary>
    void WinTimeAttack()
    {
        if (GeneralSettings.world2GameNumberInLevel[7] == 1)
        {
            if (gameControllerTA.TimeInt == 0)
            {
                print("time int < 0: ");
                Variables.startGame = false;
                StartCoroutine(WiatBeforeEnding());
                GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
                GeneralSettings.world2Points[7] += gameControllerTA.pointsSum;
                PlayerPrefs.SetInt("coins", GeneralSettings.coins);
                // The stored value is the running total in world2Points[7], not just this round's
                // pointsSum.
                PlayerPrefs.SetInt("pointsInLevelNineTA", GeneralSettings.world2Points[7]);
                PlayerPrefs.Save();
            }
            else if (gameControllerTA.numberOfHiddenObjects == numberOfObjects)
            {
                Variables.startGame = false;
                StartCoroutine(WiatBeforeEnding());
                GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
                GeneralSettings.world2Points[7] += gameControllerTA.pointsSum;
                PlayerPrefs.SetInt("coins", GeneralSettings.coins);
                PlayerPrefs.SetInt("pointsInLevelNineTA", GeneralSettings.world2Points[7]);
                PlayerPrefs.Save();
            }
        }
        
    }

    /// <summary>
    /// The high-score menu opens about 2.1 seconds after the round ends: the 1 second wait plus the
    /// 1.1 second Invoke delay.
    /// </summary>
    IEnumerator WiatBeforeEnding()
    {

        yield return new WaitForSeconds(1f);
        Invoke("CallFinishLevelHolder", 1.1f);
    }

    void CallFinishLevelHolder()
    {
        
        gameControllerTA.ResetCombo();
        gameControllerTA.menuManager.ShowMenu(gameControllerTA.menus.highScoreMenu);
        // With RequireReceiver, Unity logs an error if no component on highScoreScript's object
        // has FinishHolderInHighScoreMenu.
        gameControllerTA.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu", SendMessageOptions.RequireReceiver);

    }

    void FindHiddenObjects()
    {
        if (GeneralSettings.world2GameNumberInLevel[7] == 1)
        {
            
            if(Input.GetMouseButtonDown(0))
            {
                // Both raycasts use the same mouse position; the click goes on only when the two
                // returned names are equal.
                clickedOn = gameControllerTA.RaycastFunct2D(Input.mousePosition);

                string result = gameControllerTA.RaycastFunct2D(Input.mousePosition);

                Debug.Log("result: " + result);

                if (clickedOn.Equals(result))
                {
                    // A background hit counts as a wrong answer, passing true for the left
                    // background and false for the right.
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
                    else if (result.Equals("Buttons") || result.Equals("BuyCoins") || result.Equals("ButtonPause") || result.Equals("ButtonHint") ||
                             result.Equals(string.Empty) || result.Equals("ColliderLeft") || result.Equals("ColliderRight"))
                    {
                        Debug.Log("other: ");
                        return;
                    }
                    else
                    {
                        Debug.Log("object: ");

                        // GameObject.Find looks up by name, so object names must be unique in the
                        // scene. A hit scores only while its collider is enabled, and
                        // SpawnCheckImage disables both twins, so each pair counts once.
                        GameObject go = GameObject.Find(result);

                        if (go.collider2D.enabled)
                        {                                                        
                            SetBingo(result, go);
                            // The count goes up before the score text is built, so the text shows
                            // the new total.
                            gameControllerTA.numberOfHiddenObjects++;

                            gameControllerTA.scoreText.text = gameControllerTA.numberOfHiddenObjects + " / " + numberOfObjects;
                            gameControllerTA.AddScore(pointsPerObject);

                            // The found object's name and translated word are passed to
                            // ChangeObjectInList.
                            key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
                            value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;

                            gameControllerTA.ChangeObjectInList(key, value);
                            gameControllerTA.FillCombo();
                            gameControllerTA.ResetWrongAnswers();
                            gameControllerTA.DisableHint();

                            SpawnCheckImage(go);
                        }
                    }                    
                }
            }
            // Runs every frame of the round, whether or not there was a click.
            gameControllerTA.ComboByTime();
        }
    }


    /// <summary>
    /// Relies on names shaped "Object_&lt;id&gt;_Left" or "Object_&lt;id&gt;_Right" to find the
    /// twin; for example, "Object_12_Right" gives the left twin "Object_12_Left". A name with fewer
    /// than three parts throws an index error, and any third part other than "Right" is treated as
    /// left.
    /// </summary>
    public void SpawnCheckImage(GameObject item)
    {
        GameObject inst;
        string itemName = item.name;

        string leftCollider;
        string rightCollider;

            char delimiter = '_';
            string[] substrings = itemName.Split(delimiter);
            if (substrings[2] == "Right")
            {
                rightCollider = item.name;
                leftCollider = "Object_" + substrings[1] + "_Left";
            }
            else
            {
                rightCollider = "Object_" + substrings[1] + "_Right";
                leftCollider = item.name;
            }

            GameObject leftObject = GameObject.Find(leftCollider);
            GameObject rightObject = GameObject.Find(rightCollider);

            // The first marker goes on the right canvas at the right twin. InverseTransformPoint
            // turns the twin's world position into the canvas's local space, which is used as the
            // anchored position. SetSiblingIndex(0) makes it the first child, so later siblings
            // draw over it.
            inst = Instantiate(checker) as GameObject;
            inst.transform.SetParent(canvasRight.transform, false); //da se sortiraju u poretku kako se spawnaju tj. da se nema druge stuacije da se nisu instancirale u canvasu nego da ga predju
            inst.transform.localScale = new Vector3(.8f, .8f, .8f);
            inst.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(rightObject.transform.position);
            inst.SetActive(true);
            inst.transform.SetSiblingIndex(0);
            // Disabling the left collider here and the right one below stops the found pair from
            // being clicked again on either side.
            leftObject.collider2D.enabled = false;

            inst = Instantiate(checker) as GameObject;
            inst.transform.SetParent(canvasLeft.transform, false); //da se sortiraju u poretku kako se spawnaju
            inst.transform.localScale = new Vector3(.8f, .8f, .8f);
            inst.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(leftObject.transform.position);
            inst.SetActive(true);
            inst.transform.SetSiblingIndex(0);
            rightObject.collider2D.enabled = false;
    }

    /// <summary>
    /// Moves the single shared bingo effect onto the canvas of the clicked side, replays its
    /// animation at the item and sets the multiplier label. A third name part other than "Right" or
    /// "Left" leaves the bingo under its current parent.
    /// </summary>
    private void SetBingo(string result, GameObject item)
    {
        string itemName = item.name;
        Debug.Log(itemName);

        //Get substring and set bingo to the correct parent
        char delimiter = '_';
        string[] substrings = itemName.Split(delimiter);
        if (substrings[2] == "Right")
        {
            gameControllerTA.bingos.bingo.transform.SetParent(canvasRight.transform);
        }
        else if (substrings[2] == "Left")
        {
            gameControllerTA.bingos.bingo.transform.SetParent(canvasLeft.transform);
        }
       
        //Play Bingo animation
        stateInfo = gameControllerTA.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
        // If the animator is already in the bingo state, this Play call restarts it from
        // normalized time 0, so a quick second find replays the effect. The following Play call
        // then keeps that state.
        if (stateInfo.nameHash == gameControllerTA.bingos.bingoStateHash)
        {
            gameControllerTA.bingos.bingoAnimator.Play(gameControllerTA.bingos.bingoStateHash, -1, 0f);
        }
        gameControllerTA.bingos.bingoAnimator.Play(gameControllerTA.bingos.bingoStateHash);

        //Set the bingo position to the item position
        gameControllerTA.bingos.bingo.transform.position = item.transform.position;

        //Set combo multiplier       
        if (gameControllerTA.combos.combo2x)
            gameControllerTA.bingos.bingoMultiplierText.text = "X2";
        else if (gameControllerTA.combos.combo3x)
            gameControllerTA.bingos.bingoMultiplierText.text = "X3";
        else if (gameControllerTA.combos.combo4x)
            gameControllerTA.bingos.bingoMultiplierText.text = "X4";
        else if (gameControllerTA.combos.combo5x)
            gameControllerTA.bingos.bingoMultiplierText.text = "X5";
        else if (gameControllerTA.combos.combo6x)
            gameControllerTA.bingos.bingoMultiplierText.text = "X6";
        else  
            gameControllerTA.bingos.bingoMultiplierText.text = "X1";
    }
}
