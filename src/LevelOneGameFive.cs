/*
 * Runs a two-view spot-the-difference round for the fifth game of level one: a left and a right
 * camera show matching sets of objects. Start gives both cameras the same random horizontal
 * position, nudges the left one by an amount that depends on the aspect ratio, and gives every
 * object its localized word. After the controller's start delay, StartGame builds the name-to-word
 * dictionary, and RemoveFromScreen hides the picture of each chosen object on one side only. Each
 * frame while Variables.startGame is set, Update handles taps, checks for a win and lets the
 * controller pause after wrong answers. A correct tap marks both copies with check images and
 * disables their colliders; once numberOfObjects pairs are found, rewards are saved and the high
 * score menu opens after a delay.
 */
using UnityEngine.UI;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class LevelOneGameFive : MonoBehaviour
{
    public GameControllerLevelOne gameController;
    /// <summary>
    /// The two arrays are paired by index. Start writes indices 0 to 40 of each, so each array
    /// needs at least 41 elements. StartGame uses the left array's length to loop over the right
    /// array as well, so the right array must be at least as long.
    /// </summary>
    public GameObject[] hiddenObjectsInThisGame_left;
    public GameObject[] hiddenObjectsInThisGame_right;
    /// <summary>
    /// Dictionary keys in the order StartGame reads them; only the first four are shown in the item
    /// list.
    /// </summary>
    List<string> keys;
    /// <summary>
    /// Name returned by the latest tap's raycast. key and value hold the found object's name and
    /// word, which are passed to ChangeObjectInList.
    /// </summary>
    string clickedOn;
    string key;
    string value;
    string test;
    /// <summary>
    /// Serialized, but Start overwrites it with 10000, so an inspector value has no effect.
    /// </summary>
    [SerializeField]int pointsPerObject;
    AnimatorStateInfo stateInfo;
    /// <summary>
    /// Prefab cloned twice for each found object, once onto each canvas.
    /// </summary>
    public GameObject checker;
    public GameObject canvasLeft, canvasRight;
    public Camera cameraLeft, cameraRight;
    public float randomCameraPosition;
    /// <summary>
    /// Indices picked by RemoveFromScreen. Unfilled slots hold 0, so index 0 counts as already
    /// taken and is never picked. numberOfObjects must not exceed these 6 slots.
    /// </summary>
    private int[] randomNumber = new int[6];
    /// <summary>
    /// Target count: shown in the score text, used as the number of picks, and compared by Win with
    /// the controller's found counter.
    /// </summary>
    public int numberOfObjects = 6;

    // Use this for initialization
    void Start()
    {
        Debug.Log("lenght: " + randomNumber.Length);
        clickedOn = key = value = string.Empty;
        pointsPerObject = 10000;
        // With the default count this shows "0 / 6".
        gameController.scoreText.text = "0 / " + numberOfObjects;

        // Both cameras get one random x between -2.5 and 2.5, so the two views frame the same part
        // of the scene before the left one is offset.
        randomCameraPosition = UnityEngine.Random.Range(-2.5f, 2.5f);
        cameraLeft.transform.position = new Vector3(randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
        cameraRight.transform.position = new Vector3(randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);

        float leftX = cameraLeft.transform.position.x;

        // Branches are tested in order and the first match wins. 16:9 (about 1.78) subtracts
        // 0.075; a ratio such as 1.667 takes 0.06 in the second branch; only exactly 1.6 reaches
        // the third; 3:2 (1.5) subtracts 0.058; 4:3 (about 1.33) lands in the fifth.
        if (Camera.main.aspect > 1.7f)
        {
            Debug.Log("16:9");
            leftX -= 0.075f;
        }
        else if (Camera.main.aspect > 1.6f)
        {
            Debug.Log("15:9");
      
            leftX -= 0.06f;
        }
        else if (Camera.main.aspect >= 1.6f)
        {
            Debug.Log("16:10");
            leftX -= 0.06f;
        }
        else if (Camera.main.aspect >= 1.5f)
        {
            Debug.Log("3:2");
            leftX -= 0.058f;
        }
        else if (Camera.main.aspect > 1.3f)
        {
            Debug.Log("4:3");
            leftX -= 0.058f;
        }
        else
        {
            Debug.Log("unknown aspect");
            leftX -= 0.058f;
        }

        // Only the left camera receives the offset; the right camera keeps the shared random x.
        Vector3 newPosition = new Vector3(leftX, cameraLeft.transform.position.y, cameraLeft.transform.position.z);
        cameraLeft.transform.position = newPosition;

        // Each index gets a fixed word, so the scene objects at these indices must be the matching
        // items. The right array repeats the same list, index for index.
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

        // StartGame must run after the words above are set, because the dictionary it builds reads
        // them.
        Invoke("StartGame", gameController.startGameTime);
    }

    // function that first deactivate all items, get first four while other are removing from screen
    void StartGame()
    {
        // if game five in levelOne
        if (GeneralSettings.gameNumberInLevel[0] == 5)
        {
            // Once this is set, Update starts handling taps, wins and the wrong-answer pause.
            Variables.startGame = true;

           
            
            // All colliders start disabled. RemoveFromScreen later enables only the picked ones,
            // so only those objects can score.
            for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
            {
                hiddenObjectsInThisGame_left[i].collider2D.enabled = false;
                hiddenObjectsInThisGame_right[i].collider2D.enabled = false;
            }

            // Keys are the left objects' hiddenObjectName values. Add throws on a duplicate name,
            // so every name must be unique.
            gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame_left.Length);

            for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++)
            {
                gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame_left[i].GetComponent<HiddenObject>().translatedWord);
            }

            keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);

            // Needs at least four entries; the words are taken in the order the dictionary
            // enumerates its keys.
            gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
            gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
            gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
            gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];

            RemoveFromScreen();
        }
    }
    void Update()
    {
        // if level one is active
        if (Variables.startGame)
        {
            // FindHiddenObjects runs before Win, so the tap that completes the set is rewarded in
            // the same frame.
            FindHiddenObjects();

            Win();

            gameController.PauseGameOnFiveWrongAnswers();
        }
    }
    public void RemoveFromScreen()
    {
        // World x of the left camera's left and right view edges at the near plane. Only the left
        // camera bounds the search; the right camera's view is not checked.
        Vector3 screenBottomLeft = cameraLeft.ViewportToWorldPoint(new Vector3(0, 0, cameraLeft.nearClipPlane));
        Vector3 screenBottomRight = cameraLeft.ViewportToWorldPoint(new Vector3(1, 0, cameraLeft.nearClipPlane));

        for (int i = 0; i < numberOfObjects; i++)
        {
            // Each draw is repeated until its index is not in randomNumber. These loops have no
            // limit, so they end only while enough unused on-screen indices remain.
            int rnd = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);

            // this is done because when first for loop starts u need to store randomly picked image into fixed length array
            while (randomNumber.Contains(rnd))
            {
                rnd = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
            }


            // this is done because images outside screen need to be picked again
            while (!(hiddenObjectsInThisGame_left[rnd].transform.position.x > screenBottomLeft.x + 0.2f && hiddenObjectsInThisGame_left[rnd].transform.position.x < screenBottomRight.x - 0.2f))
            {
                // An object within 0.2 world units of either edge, or beyond it, is rejected and
                // redrawn, again skipping taken indices. The outer condition is rechecked after
                // each new draw, so the accepted index is both unused and on screen.
                rnd = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);

                while (randomNumber.Contains(rnd))
                {
                    rnd = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
                }

                Debug.Log(" is outside screen");
            }


            // Storing the index here is what keeps later iterations from picking it again.
            randomNumber[i] = rnd;
            Debug.Log("i: " + i);

            // rnd2 chooses the side: 1 hides the left copy's picture, and any other value hides
            // the right copy's. Either way the object is missing from exactly one view.
            int rnd2 = Randomness.RndRange(1, 3);
            if (rnd2 == 1)
            {
                // Each hidden object needs a child at AnimationHolder/Picture, or Find returns
                // null here.
                hiddenObjectsInThisGame_left[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            }
            else
            {
                hiddenObjectsInThisGame_right[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
            }
        }


        // Colliders are enabled in a second pass, after every pick is made, through the
        // controller.
        for (int i = 0; i < numberOfObjects; i++)
        {
            Debug.Log("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().translatedWord);
     
            // Colliders are enabled by hiddenObjectName, read from the right-side object. This
            // relies on left and right objects at the same index carrying the same name, as set in
            // the scene.
            gameController.EnableCollider(hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);
        }
    }
    /// <summary>
    /// Clearing startGame stops Update from calling Win again, so the rewards below are added and
    /// saved only once. Moving the game number past 5 also stops the other checks in this class.
    /// </summary>
    void Win()
    {
        // if game five in levelOne and found matched number of gameobjects
        if (GeneralSettings.gameNumberInLevel[0] == 5 && gameController.numberOfHiddenObjects == numberOfObjects)
        {
            Variables.startGame = false;

            // The coroutine keeps running after startGame is cleared. The menu appears about 2.1
            // seconds later: a 1.0 second wait plus a 1.1 second Invoke.
            StartCoroutine(WiatBeforeEnding());

            GeneralSettings.gameNumberInLevel[0]++;// = 6
            GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;

            GeneralSettings.points[0] += gameController.pointsSum;

            // Stores the new game number, the coin total and the level-one points; Save then
            // writes them out.
            PlayerPrefs.SetInt("levelOneGameNumber", GeneralSettings.gameNumberInLevel[0]);
            PlayerPrefs.SetInt("coins", GeneralSettings.coins);
            PlayerPrefs.SetInt("pointsInLevelOne", GeneralSettings.points[0]);
            PlayerPrefs.Save();
        }
    }
    private IEnumerator WiatBeforeEnding()
    {
        // wait until last item is found, then proceed
        yield return new WaitForSeconds(1.0f);

        Invoke("CallFinishLevelHolder", 1.1f);
    }
    /// <summary>
    /// Resets the combo before showing the high score menu and handing control to its script.
    /// </summary>
    void CallFinishLevelHolder()
    {
        gameController.ResetCombo();

        gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
        // With RequireReceiver, Unity logs an error if no component on that object has
        // FinishHolderInHighScoreMenu.
        gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu", SendMessageOptions.RequireReceiver);
    }
    void FindHiddenObjects()
    {
        // Checked again here, so taps do nothing while a different game number is active.
        if (GeneralSettings.gameNumberInLevel[0] == 5)
        {
            // If Left Mouse Button
            if (Input.GetMouseButtonDown(0))
            {
                // check was he clicked
                clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
                // The same mouse position is raycast twice, and the tap is handled only when both
                // calls return the same name.
                string result = gameController.RaycastFunct2D(Input.mousePosition);

                if (clickedOn.Equals(result))
                {
                    // Tapping a background counts as a wrong answer; the flag tells the controller
                    // which side was tapped, true for left.
                    if (result.Equals("BackgroundLeft") || result.Equals("BackgroundRight"))
                    {
                        if (result.Equals("BackgroundLeft"))
                            gameController.WrongAnswer(true);
                        else
                            gameController.WrongAnswer(false);
                    }
                    else
                    {
                        // UI buttons, borders, side colliders and empty hits are ignored.
                        // Returning here also skips ComboByTime for this frame.
                        if (result.Equals("Buttons") || result.Equals("BuyCoins") || result.Equals("ButtonPause") || result.Equals("ButtonHint") || result.Equals("BorderLeft") || result.Equals("BorderRight") || result.Equals(string.Empty) || result.Equals("ColliderLeft") || result.Equals("ColliderRight"))
                        {
                            // if left or right side was hit don't destroy object
                            return;
                        }

                        // find object by name
                        GameObject myObject = GameObject.Find(result);// find which image was clicked

						// GameObject.Find looks up by name, so the hit name must belong to an
						// active object. An enabled collider means the object was picked and not
						// yet found, because SpawnCheckImage disables both copies.
						if (myObject.collider2D.enabled)
						{
							SetBingo(result, myObject);
							
							// This is the counter Win compares with numberOfObjects.
							gameController.numberOfHiddenObjects++;
							gameController.AddScore(pointsPerObject);
							// update score in the top right corner

							key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;// get name of property
							value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;// get property value
							// For example, after the third find this reads "3 / 6".
							gameController.scoreText.text = gameController.numberOfHiddenObjects + " / " + numberOfObjects;

							gameController.ChangeObjectInList(key, value);
							gameController.FillCombo();

							gameController.ResetWrongAnswers();

							gameController.DisableHint();
							// Called last. It disables both colliders of the pair, so the same
							// pair cannot be counted twice.
							SpawnCheckImage(myObject);
						}
                    }
                }
            }

            // update combo after time is passed
            gameController.ComboByTime();
        }
    }

    /// <summary>
    /// Names must follow the pattern Object_&lt;id&gt;_&lt;Side&gt;; the third part picks the side,
    /// and any value other than "Right" is treated as left. For example, tapping Object_12_Left
    /// gives Object_12_Right as its partner, and each copy gets its own check image.
    /// </summary>
    public void SpawnCheckImage(GameObject item)
    {
        GameObject checker1;
        // spawn check image!!
        string itemName = item.name;

        string nameRight;
        string nameLeft;

        char delimiter = '_';

        string[] substring = itemName.Split(delimiter);

        // hiddenObjectRight is always the right-side object and hiddenObjectLeft the left-side one, whichever
        // side was tapped.
        if (substring[2] == "Right")
        {
            nameRight = item.name;
            nameLeft = "Object_" + substring[1] + "_Left";
        }
        else
        {
            nameRight = "Object_" + substring[1] + "_Right";
            nameLeft = item.name;
        }

        GameObject hiddenObjectRight = GameObject.Find(nameRight);
        GameObject hiddenObjectLeft = GameObject.Find(nameLeft);

        checker1 = Instantiate(checker) as GameObject;
        checker1.transform.SetParent(canvasRight.transform, false);
        checker1.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        // InverseTransformPoint converts the object's world position into the canvas's local
        // space, and that is used as the anchored position. Passing false to SetParent keeps the
        // prefab's local values instead of its world position.
        checker1.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(hiddenObjectRight.transform.position);
        checker1.SetActive(true);
        // Sibling index 0 draws the check image before the canvas's other children, so they render
        // over it.
        checker1.transform.SetSiblingIndex(0);
        hiddenObjectLeft.collider2D.enabled = false;

        checker1 = Instantiate(checker) as GameObject;
        checker1.transform.SetParent(canvasLeft.transform, false);
        checker1.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        checker1.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(hiddenObjectLeft.transform.position);
        checker1.SetActive(true);
        checker1.transform.SetSiblingIndex(0);
        hiddenObjectRight.collider2D.enabled = false;
    }

    /// <summary>
    /// Moves the one shared bingo object onto the canvas of the tapped side and replays its
    /// animation there. A name whose third part is neither Right nor Left leaves the parent
    /// unchanged.
    /// </summary>
    void SetBingo(string result, GameObject item)
    {
		string itemName = item.name;
		Debug.Log(itemName);
		char delimiter = '_';

		string[] substring = itemName.Split(delimiter);

		if (substring[2] == "Right")
		{
			gameController.bingos.bingo.transform.SetParent(canvasRight.transform);
		}
		else if (substring[2] == "Left")
		{
			gameController.bingos.bingo.transform.SetParent(canvasLeft.transform);
		}

		//position for bingo, animation
		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);

		if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
		{
			// If we already were in that state, rewind to the beginning. Note this only works for single-layer zero-transition stuff, but may be adapted for more complex cases.
			// Explicitly transition to that state at normalized time 0.
			gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
		}

		// This Play runs on every tap; if the state was already active, the call above has already
		// rewound it to time 0.
		gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);

		// The world position is set after reparenting, so the bingo lands on the tapped object.
		// The multiplier text takes the first set flag from 2x up to 6x, so if several flags are
		// set the lowest wins, and it shows X1 when none is set.
		gameController.bingos.bingo.transform.position = item.transform.position;

		// update animation to show multiplier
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
