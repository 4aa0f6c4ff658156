/*
 * Runs one hidden-object round on a split screen with a left and right camera and canvas, choosing
 * which game object to show from GeneralSettings' world 2 level and game number. Awake stores
 * progress, swaps fonts, resets counters and menus, activates the chosen game and schedules
 * StartGame, which sets Variables.startGame; that flag drives Update's hint and wrong-answer
 * timers and keeps the count-up or countdown loops going. The pause, buy-coins and resume paths
 * hide or re-show that same game object, stop or restart the timer coroutine and swap between game
 * and menu music. Finds feed AddScore and FillCombo, whose multiplier flags live on combos, while
 * misses go through WrongAnswer, which resets the multiplier and can lead to a penalty pause after
 * five. Hints spend coins, mark one matching pair of left and right objects and are hidden again
 * after 1.5 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using System;


/// <summary>
/// Holds Inspector-set groups of scene objects (scripts, items, combos, games, menus, hints,
/// bingos); most methods read or write fields on these groups rather than on the controller itself.
/// </summary>
public class GameControllerLevelSix : MonoBehaviour {

    public ScriptsL6 scripts;
    public ItemsL6 items;
    public CombosL6 combos;
    public GamesL6 games;
    public MenusL6 menus;
    public HintL6 hints;
    public BingoL6 bingos;
    public MenuManager menuManager;

    /// <summary>
    /// Elapsed whole seconds for the count-up timer; minutes and seconds below hold whatever either
    /// timer last wrote to timeText.
    /// </summary>
    int playTime;
    int minutes;
    int seconds;

    public Text timeText;
    public Text scoreText;
    
    GameObject item1;
    GameObject item2;
    GameObject item3;
    GameObject item4;

    Text item1text;
    Text item2text;
    Text item3text;
    Text item4text;

    /// <summary>
    /// Running score; AddScore adds to it and copies the new total to
    /// GeneralSettings.world2PointsSum after every addition.
    /// </summary>
    [HideInInspector]
    public int pointsSum;
    /// <summary>
    /// Count of objects found so far; HintTheObject increments it and writes it into scoreText
    /// against numberOfObjects, and FillCombo leaves the bar untouched while it is zero.
    /// </summary>
    [HideInInspector]
    public int numberOfHiddenObjects;
    /// <summary>
    /// Names still to be listed: SetAndRemoveText shows the value of the first entry in a freed
    /// slot and EnableCollider then removes that first entry.
    /// </summary>
    [HideInInspector]
    public Dictionary<string, string> hiddenObjectsDictionary;
    [HideInInspector]
    public float startGameTime;
    /// <summary>
    /// Seconds left in the wrong-answer window; WrongAnswer sets it to 2 and Update lowers it by
    /// frame time, clearing isWrongAnswer when it reaches zero.
    /// </summary>
    [HideInInspector]
    public float timerForWrongAnswers;
    bool isWrongAnswer;
    /// <summary>
    /// Misses since the last reset; PauseGameOnFiveWrongAnswers opens the penalty menu once this
    /// reaches 5.
    /// </summary>
    [HideInInspector]
    public int numberOfWrongAnswers;

    /// <summary>
    /// Seconds remaining on the level 1 countdown. Awake sets it to 30 and StartGame does not reset
    /// it, so a restarted countdown continues from the remaining value; the property exposes it to
    /// other scripts.
    /// </summary>
    int timeInt;
    public int TimeInt {
        get { return timeInt; }
        set { timeInt = value; }
    }

    // Camera left and right
    public Camera cameraLeft;
    /// <summary>
    /// Both cameras turn pointer positions into world space: WrongAnswer uses the one for the
    /// tapped side and RaycastFunct2D picks one by screen half.
    /// </summary>
    public Camera cameraRight;
    // The canvas for wrong answers
    public GameObject canvasLeft;
    /// <summary>
    /// Wrong-answer markers and hint checkers are parented to these, one canvas per side.
    /// </summary>
    public GameObject canvasRight;

    //Checker
    public GameObject checker;

    /// <summary>
    /// Total objects in the active game, set by Awake's switch and shown as the denominator of
    /// scoreText; a game number no case matches leaves it at its Inspector value.
    /// </summary>
    public int numberOfObjects = 0;

    // Fonts
    public Font[] normalFonts;
    /// <summary>
    /// Paired by index with normalFonts; ChangeFontForThai reads indexes 0 to 5 of both arrays, so
    /// each needs at least six entries.
    /// </summary>
    public Font[] thaiFonts;
    /// <summary>
    /// Tracks which font set is applied so ChangeFontForThai swaps in each direction only once per
    /// change of language.
    /// </summary>
    public bool usingThaiFont;

    public GameObject[] hiddenObjectsInThisGame;

    /// <summary>
    /// Runs when the scene loads. Progress and fonts come first, then counters, hint settings and
    /// menu setup, then the game object for the current level and game number is activated, and
    /// only after that is StartGame scheduled, so the round opens with all four menus hidden and
    /// the game visible.
    /// </summary>
    private void Awake() {
        
        // Persists the current world 2 level and world number to PlayerPrefs before anything else
        // in the round runs.
        PlayerPrefs.SetInt("world2Level", GeneralSettings.world2CurrentLevel);
        PlayerPrefs.SetInt("world", GeneralSettings.currentWorld);
        PlayerPrefs.Save();

       print("game in level " + GeneralSettings.world2CurrentLevel + ": " + GeneralSettings.world2GameNumberInLevel[GeneralSettings.world2CurrentLevel]);
                
        // Runs before the item slots below are cleared, so those Text components also get their
        // font swapped first.
        ChangeFontForThai();

        //Load the second set of games, enables preload the second set when user has completed level 1 in second set
        if(GeneralSettings.world2GameNumberInLevel[GeneralSettings.world2CurrentLevel] == 1)
        {
            // The manager is looked up by tag; with no tagged object present the scene download
            // request for "7" is skipped.
            if (GameObject.FindGameObjectWithTag("AssetBundleManager") != null)
            {
                GameObject.FindGameObjectWithTag("AssetBundleManager").GetComponent<AssetBundleManager>().StartDownloadScene("7");
            }
        }

        // Delay in seconds before Invoke runs StartGame further down.
        startGameTime = 1.25f;

        pointsSum = numberOfHiddenObjects = 0;
        // Empties the four list slots; SetAndRemoveText fills them later from
        // hiddenObjectsDictionary.
        items.item1text.text = items.item2text.text = items.item3text.text = items.item4text.text = string.Empty;
        timerForWrongAnswers = 0;
        numberOfWrongAnswers = 0;

        // Stores the hash of the named Animator state on bingos; the hint states below are hashed
        // the same way, and lostCoinsState is later passed to Animator.Play in Hint.
        bingos.bingoStateHash = Animator.StringToHash("Base Layer.Bingo2Animation");

        // Countdown length in seconds for level 1, displayed as 00:30 when StartGame runs.
        timeInt = 30;

        // A shown hint stays for 1.5 seconds, and the hint button animates after 10 seconds
        // without a hint; DisableHint and DisableHintAfterSeconds restore these same values.
        hints.hintDisableTime = 1.5f;
        hints.hintInactivityTime = 10f;
        hints.lostCoinsState = Animator.StringToHash("Base Layer.LoseCoins");
        hints.buyCoinsState = Animator.StringToHash("Base Layer.BuyHints");

        // Registers the four menus with menuManager and hides each one; StartGame later shows the
        // gameplay menu.
        menuManager.disabledObjects = new GameObject[4]; // modify if there are more than four menus
        menuManager.disabledObjects[0] = menus.pauseMenu;
        menuManager.disabledObjects[1] = menus.highScoreMenu;
        menuManager.disabledObjects[2] = menus.penaltyPauseMenu;
        menuManager.disabledObjects[3] = menus.gamePlayMenu;
        menuManager.DisableObject(menus.pauseMenu);
        menuManager.DisableObject(menus.highScoreMenu);
        menuManager.DisableObject(menus.penaltyPauseMenu);
        menuManager.DisableObject(menus.gamePlayMenu);

        //Show the selected game
        if (GeneralSettings.world2CurrentLevel == 0)
        {
            // Level 0 has six games; the number picks which game object to activate and how many
            // objects it holds, e.g. game 4 activates game4 with 6 objects. A number outside 1 to
            // 6 activates nothing.
            switch (GeneralSettings.world2GameNumberInLevel[0])
            {
                case 1:
                    games.game1.SetActive(true);
                    numberOfObjects = 4;
                    break;
                case 2:
                    games.game2.SetActive(true);
                    numberOfObjects = 5;
                    break;
                case 3:
                    games.game3.SetActive(true);
                    numberOfObjects = 5;
                    break;
                case 4:
                    games.game4.SetActive(true);
                    numberOfObjects = 6;
                    break;
                case 5:
                    games.game5.SetActive(true);
                    numberOfObjects = 6;
                    break;
                case 6:
                    games.game6.SetActive(true);
                    numberOfObjects = 7;
                    break;
            }
        }
        else if (GeneralSettings.world2CurrentLevel == 1)
        {
            // Level 1 has one timed game with 7 objects; activeSelf is checked so an object that
            // is already active is left as it is.
            switch (GeneralSettings.world2GameNumberInLevel[1])
            {
                case 1:
                    if (!games.gameTA.activeSelf)
                    {
                        games.gameTA.SetActive(true);
                    }
                    numberOfObjects = 7;
                    break;
            }
        }
       
        //Start first game
        Invoke("StartGame", startGameTime);
        CheckCoinsForHint(); // check if there are enough coins to buy a hint, if yes disable exclamation mark animation on the button

        // Sound
        SoundManager.Instance.BackgroundMenuMusicStop();
        SoundManager.Instance.BackgroundMusicPlay();

    }
    /// <summary>
    /// Swaps fonts on every Text returned by Resources.FindObjectsOfTypeAll, which includes
    /// inactive objects and loaded assets, by finding each font's index in one array and assigning
    /// the same index from the other. A font in neither list gets index 4 of the target array.
    /// Example: under "_th" a Text using normalFonts[2] gets thaiFonts[2], and one using an
    /// unlisted font gets thaiFonts[4].
    /// </summary>
    public void ChangeFontForThai()
    {
        // Only when the saved language is "_th" and the Thai set is not yet applied, so
        // ThaiFontAdjuster.Adjust runs over each text once per switch.
        if (PlayerPrefs.GetString("choosenLanguage") == "_th" && !usingThaiFont)
        {
            usingThaiFont = true;
            Text[] myText = Resources.FindObjectsOfTypeAll<Text>();

            for (var i = 0; i < myText.Length; i++)
            {
                if (myText[i].font == normalFonts[0])
                {
                    myText[i].font = thaiFonts[0];
                }
                else if (myText[i].font == normalFonts[1])
                {
                    myText[i].font = thaiFonts[1];
                }
                else if (myText[i].font == normalFonts[2])
                {
                    myText[i].font = thaiFonts[2];
                }
                else if (myText[i].font == normalFonts[3])
                {
                    myText[i].font = thaiFonts[3];
                }
                else if (myText[i].font == normalFonts[4])
                {
                    myText[i].font = thaiFonts[4];
                }
                else if (myText[i].font == normalFonts[5])
                {
                    myText[i].font = thaiFonts[5];
                }
                else
                {
                    myText[i].font = thaiFonts[4];
                }

                //adjust font
                myText[i].text = (ThaiFontAdjuster.Adjust(myText[i].text));
            }
        }

        // Reverse path when the language is anything else while Thai fonts are applied; here only
        // fonts are swapped back.
        if (PlayerPrefs.GetString("choosenLanguage") != "_th" && usingThaiFont)
        {
            usingThaiFont = false;
            Text[] myText = Resources.FindObjectsOfTypeAll<Text>();
            for(var i = 0; i < myText.Length; i++)
            {
                if (myText[i].font == thaiFonts[0])
                {
                    myText[i].font = normalFonts[0];
                }
                else if (myText[i].font == thaiFonts[1])
                {
                    myText[i].font = normalFonts[1];
                }
                else if (myText[i].font == thaiFonts[2])
                {
                    myText[i].font = normalFonts[2];
                }
                else if (myText[i].font == thaiFonts[3])
                {
                    myText[i].font = normalFonts[3];
                }
                else if (myText[i].font == thaiFonts[4])
                {
                    myText[i].font = normalFonts[4];
                }
                else if(myText[i].font == thaiFonts[5])
                {
                    myText[i].font = normalFonts[5];
                }
                else
                {
                    myText[i].font = normalFonts[4];
                }
            }
        }
    }

    /// <summary>
    /// Called by Invoke from Awake after startGameTime. Setting Variables.startGame lets Update run
    /// the hint and wrong-answer timers, and the timer coroutines keep looping only while it stays
    /// true. Combo flags and the bar are cleared and the clock counters zeroed before the level's
    /// timer starts.
    /// </summary>
    private void StartGame()
    {
        //Show Gameplay UI
        menuManager.ShowMenu(menus.gamePlayMenu);

        //Active game and count playtime
        Variables.startGame = true;
        combos.comboFull.fillAmount = 0;
        combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
        playTime = 0;
        seconds = 0;
        minutes = 0;

        //Change time for all other levels
        if (GeneralSettings.world2CurrentLevel == 0)
        {
            // Level 0 counts up from 00:00.
            StartCoroutine(Playtimer());
        }else if(GeneralSettings.world2CurrentLevel == 1)
        {
            // Shows 00:30 at once, since the first countdown tick only lands a second later; the
            // literal 30 matches the value Awake gives timeInt.
            timeText.text = string.Format("{0:00}:{1:00}", minutes, 30);
            StartCoroutine(CountdownTimer());
        }
        
    }

    /// <summary>
    /// Does nothing while Variables.startGame is false, so pausing freezes the hint timers and the
    /// wrong-answer countdown.
    /// </summary>
    private void Update()
    {
        if (Variables.startGame)
        {

            HintBtnInactivity(); // enable hint button animation when the game is not entered
            DisableHintAfterSeconds(); // disable hints

            // Counts down the 2-second window set by WrongAnswer; at 60 frames per second it
            // clears after about 120 frames.
            if (isWrongAnswer)
            {
                timerForWrongAnswers -= Time.deltaTime;
                if (timerForWrongAnswers <= 0.0f)
                {
                    isWrongAnswer = false;
                }
            }
        }
    }

    // Timer
    IEnumerator Playtimer()
    {
        // Ticks once per second of scaled time while Variables.startGame is true; after it turns
        // false the wait under way still finishes and adds that last second before the loop exits,
        // unless StopAllCoroutines ends it first.
        while (Variables.startGame)
        {
            yield return new WaitForSeconds(1);
            playTime++;
            seconds = playTime % 60;
            // playTime 125 gives 02:05; minutes wrap through % 60, so 3600 seconds displays as
            // 00:00.
            minutes = playTime / 60 % 60;
            timeText.text = string.Format("{0:00}:{1:00}", minutes, seconds);
        }
    }

    /// <summary>
    /// Lowers timeInt once per second while Variables.startGame is true. The clock sound plays on
    /// ticks that begin at 5 down to 1, before the decrement: timeInt 5 plays it, drops to 4 and
    /// shows 00:04. Once timeInt is 0, every further tick writes the stored minutes with 00 seconds
    /// and plays the clock stop and end sounds.
    /// </summary>
    IEnumerator CountdownTimer()
    {
        while (Variables.startGame)
        {
            yield return new WaitForSeconds(1);
            if (timeInt > 0)
            {
                if(timeInt <= 5 && timeInt > 0)
                {
                    SoundManager.Instance.ClockPlay();
                }
                timeInt--;
                seconds = timeInt % 60;
                minutes = (timeInt / 60) % 60;
                timeText.text = string.Format("{0:00}:{1:00}", minutes, seconds);
            }
            else
            { 
                timeText.text = string.Format("{0:00}:{1:00}", minutes, timeInt);
                SoundManager.Instance.ClockPlayStop();
                SoundManager.Instance.ClockEndPlay();
            }
        }
    }

    /// <summary>
    /// Called every running frame. While no hint is shown and coins cover one, hintInactivityTime
    /// drains by frame time; on the frame after it falls below zero the button animation and sound
    /// play and the timer goes back to 10, so the prompt repeats about every 10 seconds of idle
    /// play. With a hint on or too few coins the timer is held at 10, and FillCombo and DisableHint
    /// also put it back to 10.
    /// </summary>
    void HintBtnInactivity()
    {
        // check if the game is entered in last ten seconds and there are enough coins to buy a hint, play the animation
        if (hints.hintInactivityTime >= 0.0f && !hints.hintOn && GeneralSettings.coins >= GeneralSettings.coinsForHint)
        {
            hints.hintInactivityTime -= Time.deltaTime;
        }
        else if (!hints.hintOn && GeneralSettings.coins >= GeneralSettings.coinsForHint)
        {
            // animation  
            hints.buttonHintAnimHolder.animation.Play();
            SoundManager.Instance.SoundHintInactivity();
            hints.hintInactivityTime = 10f;
        }else if (hints.hintOn || GeneralSettings.coins < GeneralSettings.coinsForHint)
        {
            hints.hintInactivityTime = 10f;
        }
    }
    /// <summary>
    /// While a hint is on, counts hintDisableTime down from 1.5 seconds; at zero it turns hintOn
    /// off, hides the active objects tagged "Hint", restores both hint timers and re-enables the
    /// button if coins allow. FindGameObjectsWithTag returns only active objects, so checkers
    /// already hidden are skipped.
    /// </summary>
    void DisableHintAfterSeconds()
    {
        if (hints.hintOn)
        {
            hints.hintDisableTime -= Time.deltaTime;
            if (hints.hintDisableTime <= 0.0f)
            {
                hints.hintOn = !hints.hintOn;
                var hintsArray = GameObject.FindGameObjectsWithTag("Hint");
                for (var i = 0; i < hintsArray.Length; i++)
                {
                    hintsArray[i].SetActive(false);
                }
                hints.hintInactivityTime = 10f;
                hints.hintDisableTime = 1.5f;

                CheckCoinsForHint();
            }
        }
    }

    /// <summary>
    /// Started by PauseGame with the pause menu's Animator. It yields one frame at a time until
    /// layer 0's current state reports normalizedTime of 1 or more, meaning it has played through
    /// once, then hides the active game, stops the coroutines on this component, clears combo and
    /// hint and switches to menu music. The first yield comes before the first check, so the state
    /// is read no earlier than the next frame.
    /// </summary>
    public IEnumerator WaitForAnimation(Animator animator)
    {
        do
        {
            yield return null;
        } while (animator.GetCurrentAnimatorStateInfo(0).normalizedTime < 1.0f);

        if (GeneralSettings.world2CurrentLevel == 0)
        {
            switch (GeneralSettings.world2GameNumberInLevel[0])
            {
                case 1:
                    if (games.game1.activeSelf)
                    {
                        games.game1.SetActive(false);
                    }
                    break;
                case 2:
                    if (games.game2.activeSelf)
                    {
                        games.game2.SetActive(false);
                    }
                    break;
                case 3:
                    if (games.game3.activeSelf)
                    {
                        games.game3.SetActive(false);
                    }
                    break;
                case 4:
                    if (games.game4.activeSelf)
                    {
                        games.game4.SetActive(false);
                    }
                    break;
                case 5:
                    if (games.game5.activeSelf)
                    {
                        games.game5.SetActive(false);
                    }
                    break;
                case 6:
                    if (games.game6.activeSelf)
                    {
                        games.game6.SetActive(false);
                    }
                    break;
            }
        }
        else if (GeneralSettings.world2CurrentLevel == 1)
        { 
            switch (GeneralSettings.world2GameNumberInLevel[1])
            {
                case 1:
                    if (games.gameTA.activeSelf)
                    {
                        games.gameTA.SetActive(false);
                    }
                    break;
            }
        }
        // Stops the running timer loop, so the fresh one ResumeGame starts does not tick alongside
        // it.
        StopAllCoroutines();
        ResetCombo();
        DisableHint();
        SoundManager.Instance.BackgroundMusicStop();
        SoundManager.Instance.BackgroundMenuMusicPlay();
        SoundManager.Instance.SoundClickPlay();
    }

    //Pause game
    public void PauseGame()
    {
        //Show Pause Menu UI
        menuManager.ShowMenu(menus.pauseMenu);
        //pause game and pause count playtime
        Variables.startGame = false;
        // The game object stays visible after these flags change until WaitForAnimation sees the
        // pause menu's animation finish.
        Variables.pauseOn = true;
        StartCoroutine(WaitForAnimation(menus.pauseMenu.GetComponent<Animator>()));
    }

    /// <summary>
    /// Undoes PauseGame: sets the run flags, re-activates the game chosen by level and game number,
    /// starts a new timer for that level and returns to game music and the gameplay menu. The new
    /// timer continues from the kept playTime or timeInt instead of restarting.
    /// </summary>
    public void ResumeGame()
    {
        Variables.startGame = true;
        Variables.pauseOn = false;
        
        Debug.Log("current world: " + GeneralSettings.world2CurrentLevel);
        if (GeneralSettings.world2CurrentLevel == 0)
        {
            Debug.Log("current world 2 game number: " + GeneralSettings.world2GameNumberInLevel[0]);

            switch (GeneralSettings.world2GameNumberInLevel[0])
            {
                case 1:
                    if (!games.game1.activeSelf)
                    {
                        games.game1.SetActive(true);
                    }
                    break;
                case 2:
                    if (!games.game2.activeSelf)
                    {
                        games.game2.SetActive(true);
                    }
                    break;
                case 3:
                    if (!games.game3.activeSelf)
                    {
                        games.game3.SetActive(true);
                    }
                    break;
                case 4:
                    if (!games.game4.activeSelf)
                    {
                        games.game4.SetActive(true);
                    }
                    break;
                case 5:
                    if (!games.game5.activeSelf)
                    {
                        games.game5.SetActive(true);
                    }
                    break;
                case 6:
                    // Game 6 is set active whether or not it already was; this check only decides
                    // whether the log line is written.
                    if (!games.game6.activeSelf) {
                        Debug.Log("activating game");
                    }
                    games.game6.SetActive(true);
                    break;
            }
            StartCoroutine(Playtimer());
        }else if(GeneralSettings.world2CurrentLevel == 1)
        {
            switch (GeneralSettings.world2GameNumberInLevel[1])
            {
                case 1:
                    if (!games.gameTA.activeSelf)
                    {
                        games.gameTA.SetActive(true);
                    }
                    break;
            }
            StartCoroutine(CountdownTimer());
        }

        SoundManager.Instance.BackgroundMenuMusicStop();
        SoundManager.Instance.BackgroundMusicPlay();
        SoundManager.Instance.SoundClickPlay();
        menuManager.ShowMenu(menus.gamePlayMenu);
    }
    
    /// <summary>
    /// Refills the first of the four list slots whose text equals value through SetAndRemoveText;
    /// matching is by value only, and if no slot shows that text nothing changes.
    /// </summary>
    public void ChangeObjectInList(String key, String value)
    {
        if(items.item1text.text.Equals(value))
        {
            SetAndRemoveText(items.item1text, items.item1AnimHolder);
        }else if(items.item2text.text.Equals(value))
        {
            SetAndRemoveText(items.item2text, items.item2AnimHolder);
        }else if(items.item3text.text.Equals(value))
        {
            SetAndRemoveText(items.item3text, items.item3AnimHolder);
        }else if(items.item4text.text.Equals(value))
        {
            SetAndRemoveText(items.item4text, items.item4AnimHolder);
        }
        
    }

    /// <summary>
    /// Puts the first remaining entry's value into the freed slot with the items animation, or,
    /// with the dictionary empty, clears the slot and plays the disappear animation. EnableCollider
    /// with an empty name matches no case, so here its only effect is to remove the first entry,
    /// the one just shown: if that value is "Bell", the slot reads Bell and the next call shows the
    /// following entry.
    /// </summary>
    private void SetAndRemoveText(Text itemText, GameObject itemAnimationHolder)
    {
        if (hiddenObjectsDictionary.Count > 0)
        {
            itemText.text = hiddenObjectsDictionary.First().Value;
            itemAnimationHolder.animation.Play("ItemsAnimation");
        }
        else
        {
            itemText.text = string.Empty;
            itemAnimationHolder.animation.Play("ItemsDisapearAnimation");
        }
        EnableCollider(string.Empty);
    }

    /// <summary>
    /// When the dictionary holds entries, re-enables the 2D colliders on both scene copies of the
    /// named item and then removes the first dictionary entry, whether or not the name matched a
    /// case. Each name maps to one numbered pair, e.g. "Bucket" enables Object_3_Left and
    /// Object_3_Right. With the dictionary empty nothing happens at all, even for a known name.
    /// </summary>
    public void EnableCollider(string item)
    {
        if (hiddenObjectsDictionary.Count > 0)
        {
            switch (item)
            {
                case "Bird Cage":
                    GameObject.Find("Object_1_Left").collider2D.enabled = true;
                    GameObject.Find("Object_1_Right").collider2D.enabled = true;
                    break;
                case "Wooden Crate":
                    GameObject.Find("Object_2_Left").collider2D.enabled = true;
                    GameObject.Find("Object_2_Right").collider2D.enabled = true;
                    break;
                case "Bucket":
                    GameObject.Find("Object_3_Left").collider2D.enabled = true;
                    GameObject.Find("Object_3_Right").collider2D.enabled = true;
                    break;
                case "Ladder":
                    GameObject.Find("Object_4_Left").collider2D.enabled = true;
                    GameObject.Find("Object_4_Right").collider2D.enabled = true;
                    break;
                case "Temple":
                    GameObject.Find("Object_5_Left").collider2D.enabled = true;
                    GameObject.Find("Object_5_Right").collider2D.enabled = true;
                    break;
                case "Suitcase":
                    GameObject.Find("Object_6_Left").collider2D.enabled = true;
                    GameObject.Find("Object_6_Right").collider2D.enabled = true;
                    break;
                case "Garden Lamp":
                    GameObject.Find("Object_7_Left").collider2D.enabled = true;
                    GameObject.Find("Object_7_Right").collider2D.enabled = true;
                    break;
                case "Seagull":
                    GameObject.Find("Object_8_Left").collider2D.enabled = true;
                    GameObject.Find("Object_8_Right").collider2D.enabled = true;
                    break;
                case "White Vase":
                    GameObject.Find("Object_9_Left").collider2D.enabled = true;
                    GameObject.Find("Object_9_Right").collider2D.enabled = true;
                    break;
                case "Bell":
                    GameObject.Find("Object_10_Left").collider2D.enabled = true;
                    GameObject.Find("Object_10_Right").collider2D.enabled = true;
                    break;
                case "Turtle":
                    GameObject.Find("Object_11_Left").collider2D.enabled = true;
                    GameObject.Find("Object_11_Right").collider2D.enabled = true;
                    break;
                case "Basket":
                    GameObject.Find("Object_12_Left").collider2D.enabled = true;
                    GameObject.Find("Object_12_Right").collider2D.enabled = true;
                    break;
                case "White Umbrella":
                    GameObject.Find("Object_13_Left").collider2D.enabled = true;
                    GameObject.Find("Object_13_Right").collider2D.enabled = true;
                    break;
                case "Cauldron":
                    GameObject.Find("Object_14_Left").collider2D.enabled = true;
                    GameObject.Find("Object_14_Right").collider2D.enabled = true;
                    break;
                case "Dog":
                    GameObject.Find("Object_15_Left").collider2D.enabled = true;
                    GameObject.Find("Object_15_Right").collider2D.enabled = true;
                    break;
                case "Rabbit Statue":
                    GameObject.Find("Object_16_Left").collider2D.enabled = true;
                    GameObject.Find("Object_16_Right").collider2D.enabled = true;
                    break;
                case "Red Vase":
                    GameObject.Find("Object_17_Left").collider2D.enabled = true;
                    GameObject.Find("Object_17_Right").collider2D.enabled = true;
                    break;
                case "Man Statue":
                    GameObject.Find("Object_18_Left").collider2D.enabled = true;
                    GameObject.Find("Object_18_Right").collider2D.enabled = true;
                    break;
                case "Golden Dragon":
                    GameObject.Find("Object_19_Left").collider2D.enabled = true;
                    GameObject.Find("Object_19_Right").collider2D.enabled = true;
                    break;
                case "Katana":
                    GameObject.Find("Object_20_Left").collider2D.enabled = true;
                    GameObject.Find("Object_20_Right").collider2D.enabled = true;
                    break;
                case "Gifts":
                    GameObject.Find("Object_21_Left").collider2D.enabled = true;
                    GameObject.Find("Object_21_Right").collider2D.enabled = true;
                    break;
                case "Duck":
                    GameObject.Find("Object_22_Left").collider2D.enabled = true;
                    GameObject.Find("Object_22_Right").collider2D.enabled = true;
                    break;
                case "Cat":
                    GameObject.Find("Object_23_Left").collider2D.enabled = true;
                    GameObject.Find("Object_23_Right").collider2D.enabled = true;
                    break;
                case "Globe":
                    GameObject.Find("Object_24_Left").collider2D.enabled = true;
                    GameObject.Find("Object_24_Right").collider2D.enabled = true;
                    break;
                case "Tin Bucket":
                    GameObject.Find("Object_25_Left").collider2D.enabled = true;
                    GameObject.Find("Object_25_Right").collider2D.enabled = true;
                    break;
                case "Kettle":
                    GameObject.Find("Object_26_Left").collider2D.enabled = true;
                    GameObject.Find("Object_26_Right").collider2D.enabled = true;
                    break;
                case "Hand Fan":
                    GameObject.Find("Object_27_Left").collider2D.enabled = true;
                    GameObject.Find("Object_27_Right").collider2D.enabled = true;
                    break;
                case "Pillow":
                    GameObject.Find("Object_28_Left").collider2D.enabled = true;
                    GameObject.Find("Object_28_Right").collider2D.enabled = true;
                    break;
                case "Flamingo":
                    GameObject.Find("Object_29_Left").collider2D.enabled = true;
                    GameObject.Find("Object_29_Right").collider2D.enabled = true;
                    break;
                case "Hand Statue":
                    GameObject.Find("Object_30_Left").collider2D.enabled = true;
                    GameObject.Find("Object_30_Right").collider2D.enabled = true;
                    break;
                case "Lantern":
                    GameObject.Find("Object_31_Left").collider2D.enabled = true;
                    GameObject.Find("Object_31_Right").collider2D.enabled = true;
                    break;
                case "Turtle Toy":
                    GameObject.Find("Object_32_Left").collider2D.enabled = true;
                    GameObject.Find("Object_32_Right").collider2D.enabled = true;
                    break;
                case "Octopus Mask":
                    GameObject.Find("Object_33_Left").collider2D.enabled = true;
                    GameObject.Find("Object_33_Right").collider2D.enabled = true;
                    break;
                case "Decorative Disc":
                    GameObject.Find("Object_34_Left").collider2D.enabled = true;
                    GameObject.Find("Object_34_Right").collider2D.enabled = true;
                    break;
                case "Lizard":
                    GameObject.Find("Object_35_Left").collider2D.enabled = true;
                    GameObject.Find("Object_35_Right").collider2D.enabled = true;
                    break;
                case "Hannya Mask":
                    GameObject.Find("Object_36_Left").collider2D.enabled = true;
                    GameObject.Find("Object_36_Right").collider2D.enabled = true;
                    break;
                case "Bronze Dragon":
                    GameObject.Find("Object_37_Left").collider2D.enabled = true;
                    GameObject.Find("Object_37_Right").collider2D.enabled = true;
                    break;
                case "Buddha":
                    GameObject.Find("Object_38_Left").collider2D.enabled = true;
                    GameObject.Find("Object_38_Right").collider2D.enabled = true;
                    break;
                case "Ming Vase":
                    GameObject.Find("Object_39_Left").collider2D.enabled = true;
                    GameObject.Find("Object_39_Right").collider2D.enabled = true;
                    break;
                case "Head Statue":
                    GameObject.Find("Object_40_Left").collider2D.enabled = true;
                    GameObject.Find("Object_40_Right").collider2D.enabled = true;
                    break;
                case "Samurai Statue":
                    GameObject.Find("Object_41_Left").collider2D.enabled = true;
                    GameObject.Find("Object_41_Right").collider2D.enabled = true;
                    break;
                case "Gong":
                    GameObject.Find("Object_42_Left").collider2D.enabled = true;
                    GameObject.Find("Object_42_Right").collider2D.enabled = true;
                    break;
                case "Leopard Statue":
                    GameObject.Find("Object_43_Left").collider2D.enabled = true;
                    GameObject.Find("Object_43_Right").collider2D.enabled = true;
                    break;
                case "Antique Knife":
                    GameObject.Find("Object_44_Left").collider2D.enabled = true;
                    GameObject.Find("Object_44_Right").collider2D.enabled = true;
                    break;
                case "Toy Tooth":
                    GameObject.Find("Object_45_Left").collider2D.enabled = true;
                    GameObject.Find("Object_45_Right").collider2D.enabled = true;
                    break;
            }
            // Removes by the first key enumerated, not by item; in SetAndRemoveText that is the
            // entry just written to a slot.
            hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key);
        }
    }
    

    //Point Count
    public void AddScore(int pointsPerObject)
    {
        // The first set flag wins, checked from 2x upward; with none set the points count once.
        // Example: 10 points with combo3x adds 30.
        if (combos.combo2x)
        {
            pointsSum += 2 * pointsPerObject;
        }
        else if (combos.combo3x)
        {
            pointsSum += 3 * pointsPerObject;
        }
        else if (combos.combo4x)
        {
            pointsSum += 4 * pointsPerObject;
        }
        else if (combos.combo5x)
        {
            pointsSum += 5 * pointsPerObject;
        }
        else if (combos.combo6x)
        {
            pointsSum += 6 * pointsPerObject;
        }
        else
        {
            pointsSum += 1 * pointsPerObject;
        }

        GeneralSettings.world2PointsSum = pointsSum;
    }

    //Filling Combo
    public void FillCombo()
    {
            // The bar only moves once at least one object is counted. An empty bar starts the 2x
            // multiplier with the bar full; a later call steps up one level only if the bar has
            // drained below full, e.g. 2x with fillAmount 0.6 becomes 3x with the bar back at 1.
            // At 6x the bar is refilled and 6x kept, and a call while the bar is still exactly
            // full changes nothing.
            if (numberOfHiddenObjects > 0)
            {
                if (combos.comboFull.fillAmount == 0.0f)
                {
                    combos.comboFull.fillAmount = 1.0f;
                    combos.combo2x = true;
                }
                else if (combos.comboFull.fillAmount < 1.0f && combos.combo2x)
                {
                    combos.comboFull.fillAmount = 1.0f;
                    combos.combo2x = false;
                    combos.combo3x = true;
                }
                else if (combos.comboFull.fillAmount < 1.0f && combos.combo3x)
                {
                    combos.comboFull.fillAmount = 1.0f;
                    combos.combo2x = combos.combo3x = false;
                    combos.combo4x = true;
                }
                else if (combos.comboFull.fillAmount < 1.0f && combos.combo4x)
                {
                    combos.comboFull.fillAmount = 1.0f;
                    combos.combo2x = combos.combo3x = combos.combo4x = false;
                    combos.combo5x = true;
                }
                else if (combos.comboFull.fillAmount < 1.0f && combos.combo5x)
                {
                    combos.comboFull.fillAmount = 1.0f;
                    combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
                    combos.combo6x = true;
                }
                else if (combos.comboFull.fillAmount < 1.0f && combos.combo6x)
                {
                    combos.comboFull.fillAmount = 1.0f;
                    combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
                    combos.combo6x = true;
                }
            }
            // Runs whether or not the bar changed: the correct sound plays and the hint-button
            // idle countdown restarts at 10 seconds.
            SoundManager.Instance.SoundCorrectPlay();
        hints.hintInactivityTime = 10f;
    }

    /// <summary>
    /// While a multiplier flag is set, drains the bar by one third of its length per second, so a
    /// full bar empties in 3 seconds; 60 frames of about 0.0167 s remove about 0.33. When the bar
    /// reaches 0 every flag is cleared, and the next FillCombo sees an empty bar and starts over at
    /// 2x.
    /// </summary>
    public void ComboByTime()
    {
       
            if (combos.combo2x)
            {
                combos.comboFull.fillAmount -= (1f / 3f) * Time.deltaTime;
                if (combos.comboFull.fillAmount <= 0f)
                {
                    combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
                }
            }
            else if (combos.combo3x)
            {
                combos.combo2x = false;
                combos.comboFull.fillAmount -= (1f / 3f) * Time.deltaTime;
                if (combos.comboFull.fillAmount <= 0f)
                {
                    combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
                }
            }
            else if (combos.combo4x)
            {
                combos.combo2x = combos.combo3x = false;
                combos.comboFull.fillAmount -= (1f / 3f) * Time.deltaTime;
                if (combos.comboFull.fillAmount <= 0f)
                {
                    combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
                }
            }
            else if (combos.combo5x)
            {
                combos.combo2x = combos.combo3x = combos.combo4x = false;
                combos.comboFull.fillAmount -= (1f / 3f) * Time.deltaTime;
                if (combos.comboFull.fillAmount <= 0f)
                {
                    combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
                }
            }
            else if (combos.combo6x)
            {
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
                combos.comboFull.fillAmount -= (1f / 3f) * Time.deltaTime;
                if (combos.comboFull.fillAmount <= 0f)
                {
                    {
                        combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
                    }
                }
            }
            else
            {
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
            }
    }

    //show "wrong answer" mark
    public void WrongAnswer(bool onLeftCanvas)
    {
        // Opens the 2-second wrong-answer window counted down in Update and adds one to the miss
        // count.
        isWrongAnswer = true;
        timerForWrongAnswers = 2.0f;
        if(timerForWrongAnswers >= 0.0f)
        {
            numberOfWrongAnswers++;
        }
        //Set wrong answer object
        Ray ray;
        // The camera for the tapped side converts the current mouse or touch position;
        // onLeftCanvas chooses which.
        if (onLeftCanvas)
        {
            ray = cameraLeft.ScreenPointToRay(Input.mousePosition);
        }
        else
        {
            ray = cameraRight.ScreenPointToRay(Input.mousePosition);
        }


        // Only the ray's origin is used, giving the world x and y under the pointer on that
        // camera's near plane; the marker is then placed at z 20.
        Vector3 mouseWorldPosition = ray.origin;

        // Takes a marker from WrongAnswerObjectPooler; if it returns null the method ends here, so
        // no sound, combo reset or hint clearing happens for that miss.
        GameObject wrongObject = WrongAnswerObjectPooler.instance.GetPooledObject();
        if (wrongObject == null) return;
        wrongObject.transform.position = new Vector3(mouseWorldPosition.x, mouseWorldPosition.y, 20f);
        wrongObject.transform.rotation = transform.rotation;
        wrongObject.SetActive(true);
        if (onLeftCanvas)
        {
            wrongObject.transform.SetParent(canvasLeft.transform);
        }
        else
        {
            wrongObject.transform.SetParent(canvasRight.transform);
        }

        // Sibling index 0 puts the marker first among the canvas children, so siblings after it
        // draw over it.
        wrongObject.transform.SetSiblingIndex(0);
        SoundManager.Instance.SoundWrongPlay();
        // A miss ends the current multiplier and removes any shown hint.
        ResetCombo();
        DisableHint();
    }

    /// <summary>
    /// Clears the miss state and hides the active objects tagged "WrongAnswer"; nothing happens
    /// while the count is already 0.
    /// </summary>
    public void ResetWrongAnswers()
    {
        if(numberOfWrongAnswers > 0)
        {
            numberOfWrongAnswers = 0;
            timerForWrongAnswers = 0.0f;
            isWrongAnswer = false;
            var wrongAnswerObj = GameObject.FindGameObjectsWithTag("WrongAnswer");
            for(var i = 0; i < wrongAnswerObj.Length; i++)
            {
                wrongAnswerObj[i].SetActive(false);
            }
        }
        
    }

    /// <summary>
    /// Clears only the count, leaving the wrong-answer timer and any shown markers as they are.
    /// </summary>
    public void NumberOfWrongAnswersReset()
    {
        numberOfWrongAnswers = 0;
    }


    /// <summary>
    /// At 5 or more misses, clears the miss state and pauses through PauseGame, then replaces the
    /// pause menu with the penalty menu.
    /// </summary>
    public void PauseGameOnFiveWrongAnswers()
    {
        if (numberOfWrongAnswers >= 5)
        {
            numberOfWrongAnswers = 0;
            timerForWrongAnswers = 0.0f;
            isWrongAnswer = false;

            PauseGame();
            if (menus.pauseMenu.activeSelf)
            {
                menus.pauseMenu.SetActive(false);
            }
            
            menuManager.ShowMenu(menus.penaltyPauseMenu);
            // SendMessage calls a method named Start on the components of that object, so the
            // penalty menu's setup runs again each time the penalty triggers.
            scripts.penaltyPauseMenuScript.SendMessage("Start");
        }
    }

    /// <summary>
    /// Clears every multiplier flag and empties the bar, so the next FillCombo starts again at 2x.
    /// </summary>
    public void ResetCombo()
    {
        combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
        combos.comboFull.fillAmount = 0;
    }
    
    // Hint Button
    public void Hint()
    {
        // if the hint is not on
        if (!hints.hintOn)
        {
            // With enough coins: deducts the hint price, saves the new total to PlayerPrefs at
            // once, replays the lost-coins animation from time 0 and marks one object. With too
            // few: opens the coins offer through BuyCoins.
            if (GeneralSettings.coins >= GeneralSettings.coinsForHint)
            {
                GeneralSettings.coins -= GeneralSettings.coinsForHint;
                PlayerPrefs.SetInt("coins", GeneralSettings.coins);
                PlayerPrefs.Save();

                //Start shake animation for lost coins
                hints.lostCoinsAnimator.Play(hints.lostCoinsState, -1, 0f);
                
                HintTheObject();
            }
            else
            {
                Debug.LogWarning("coins<: ");
                BuyCoins();
            }
        }
        // Runs even when a hint is already showing, so every press of the button ends the current
        // multiplier.
        ResetCombo();
        SoundManager.Instance.SoundClickPlay();
    }

    /// <summary>
    /// Scans the children of Game_Left/HiddenObjects in order and marks the first whose collider is
    /// still enabled, that is, one not yet found or hinted. The right-side twin is found by name: a
    /// child named Object_12_Left splits on "_" into Object, 12, Left and gives Object_12_Right. A
    /// checker copy goes over each twin on its own canvas, and both colliders are disabled so
    /// neither can be picked again.
    /// </summary>
    private void HintTheObject()
    {
        //Show one hidden object on two canvases
        var hiddenObjects = GameObject.Find("Game_Left/HiddenObjects");

        if (hiddenObjects != null)
        {
            // i holds the child count and j walks from 0; the break after a mark means at most one
            // object is hinted per call.
            for (int i = hiddenObjects.transform.childCount, j = 0; j < i; j++)
            {
                if (hiddenObjects.transform.GetChild(j).collider2D.enabled)
                {
                    GameObject hint;
                    var hiddenObject = hiddenObjects.transform.GetChild(j).gameObject;
                    var hidObjName = hiddenObject.name.Split(new string[] { "_" }, StringSplitOptions.None);

                    var otherObject = GameObject.Find("Object_" + hidObjName[1] + "_Right");

                    //hint on right canvas
                    hint = Instantiate(checker) as GameObject;
                    hint.transform.SetParent(canvasRight.transform, false);
                    hint.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
                    // InverseTransformPoint turns the object's world position into the canvas's
                    // local space, which becomes the checker's anchored position.
                    hint.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(otherObject.transform.position);
                    hint.SetActive(true);
                    hint.transform.SetSiblingIndex(0);
                    otherObject.collider2D.enabled = false;
                    //hint on left canvas
                    hint = Instantiate(checker) as GameObject;
                    hint.transform.SetParent(canvasLeft.transform, false);
                    hint.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
                    hint.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(hiddenObject.transform.position);
                    hint.SetActive(true);
                    hint.transform.SetSiblingIndex(0);
                    hiddenObject.collider2D.enabled = false;

                    hints.hintOn = true;
                    // The hinted object counts toward the found total, the same counter FillCombo
                    // checks, and scoreText shows e.g. "3 / 5".
                    numberOfHiddenObjects++;
                    scoreText.text = numberOfHiddenObjects + " / " + numberOfObjects;
                    break;
                }
            }
        }

        else
        {
            Debug.LogWarning("hiddenObjects is null: " + hiddenObjects);
        }
    }
    
    /// <summary>
    /// Ends any hint at once: restores both hint timers, hides every active Hint-tagged checker and
    /// re-enables the hint button. Called here from WrongAnswer, WaitForAnimation and BuyCoins.
    /// </summary>
    public void DisableHint()
    {
        hints.hintOn = false;
        hints.hintDisableTime = 1.5f;
        hints.hintInactivityTime = 10f;
        var hintsArray = GameObject.FindGameObjectsWithTag("Hint"); // disable all hints (checker prefabs)
        if (hintsArray != null)
        {
            for (var i = 0; i < hintsArray.Length; i++)
            {
                hintsArray[i].SetActive(false);
            }
            EnableBtnHint();
        }
        else
        {
            Debug.LogWarning("hintsArray is null: " + hintsArray);
        }
    }

    /// <summary>
    /// Only ever enables the button; with too few coins its state is left as it was.
    /// </summary>
    private void CheckCoinsForHint() // if there are enough coins disable exclamation mark (idle animation)
    {
        if (GeneralSettings.coins >= GeneralSettings.coinsForHint)
        {
            EnableBtnHint();
        }
        else
        {
        }
    }

    private void EnableBtnHint()
    {
        hints.btnHint.interactable = true;
    }

    private void DisableBtnHint()
    {
        hints.btnHint.interactable = false;
    }

    /// <summary>
    /// Shows the video-for-coins menu and pauses play, then hides the game for the current level,
    /// clears combo and hints and switches to menu music. VideoForCoinsYes or VideoForCoinsNo
    /// restart play. A UnityException raised in these steps is logged and the remaining steps are
    /// skipped.
    /// </summary>
    private void BuyCoins()
    {
        try
        {


            //Show Video For Money UI
            menuManager.ShowMenu(menus.videoForCoinsMenu);

            // Play is paused the same way as PauseGame, and the timer coroutines are stopped
            // here as well.
            Variables.startGame = false;
            Variables.pauseOn = true;
            StopAllCoroutines();
            
            if (GeneralSettings.world2CurrentLevel == 0)
            {
                switch (GeneralSettings.world2GameNumberInLevel[0])
                {
                    case 1:
                        if (games.game1.activeSelf)
                        {
                            games.game1.SetActive(false);
                        }
                        break;
                    case 2:
                        if (games.game2.activeSelf)
                        {
                            games.game2.SetActive(false);
                        }
                        break;
                    case 3:
                        if (games.game3.activeSelf)
                        {
                            games.game3.SetActive(false);
                        }
                        break;
                    case 4:
                        if (games.game4.activeSelf)
                        {
                            games.game4.SetActive(false);
                        }
                        break;
                    case 5:
                        if (games.game5.activeSelf)
                        {
                            games.game5.SetActive(false);
                        }
                        break;
                    case 6:
                        if (games.game6.activeSelf)
                        {
                            games.game6.SetActive(false);
                        }
                        break;
                }
            }else if(GeneralSettings.world2CurrentLevel == 1)
            {
                switch (GeneralSettings.world2GameNumberInLevel[1])
                {
                    case 1:
                        if (games.gameTA.activeSelf)
                        {
                            games.gameTA.SetActive(false);
                        }
                        break;
                }
            }

            ResetCombo();
            DisableHint();
            SoundManager.Instance.BackgroundMusicStop();
            SoundManager.Instance.BackgroundMenuMusicPlay();
            SoundManager.Instance.SoundClickPlay();
        }
        catch (UnityException ex)
        {
            Debug.LogError("ex.Message: " + ex.Message);
        }

    }
    /// <summary>
    /// Calls WatcUnityAdsVideoForCoins on BannerAndInterstital and then resumes with the same steps
    /// as VideoForCoinsNo: run flags set, the level's game re-activated, a fresh timer started,
    /// game music and the gameplay menu restored.
    /// </summary>
    public void VideoForCoinsYes()
    {
        BannerAndInterstital.Instance.WatcUnityAdsVideoForCoins();
        Variables.startGame = true;
        Variables.pauseOn = false;
        if (GeneralSettings.world2CurrentLevel == 0)
        {
            switch (GeneralSettings.world2GameNumberInLevel[0])
            {
                case 1:
                    if (!games.game1.activeSelf)
                    {
                        games.game1.SetActive(true);
                    }
                    break;
                case 2:
                    if (!games.game2.activeSelf)
                    {
                        games.game2.SetActive(true);
                    }
                    break;
                case 3:
                    if (!games.game3.activeSelf)
                    {
                        games.game3.SetActive(true);
                    }
                    break;
                case 4:
                    if (!games.game4.activeSelf)
                    {
                        games.game4.SetActive(true);
                    }
                    break;
                case 5:
                    if (!games.game5.activeSelf)
                    {
                        games.game5.SetActive(true);
                    }
                    break;
                case 6:
                    if (!games.game6.activeSelf)
                    {
                        games.game6.SetActive(true);
                    }
                    break;
            }
            StartCoroutine(Playtimer());
        }
        else if (GeneralSettings.world2CurrentLevel == 1)
        {
            switch (GeneralSettings.world2GameNumberInLevel[1])
            {
                case 1:
                    if (!games.gameTA.activeSelf)
                    {
                        games.gameTA.SetActive(true);
                    }
                    break;
            }
            StartCoroutine(CountdownTimer());
        }
        SoundManager.Instance.BackgroundMenuMusicStop();
        SoundManager.Instance.BackgroundMusicPlay();
        SoundManager.Instance.SoundClickPlay();
        SoundManager.Instance.SoundClickPlay();
        menuManager.ShowMenu(menus.gamePlayMenu);
    }
    /// <summary>
    /// Same resume steps as VideoForCoinsYes without the video call; the count-up continues from
    /// playTime and the countdown from timeInt.
    /// </summary>
    public void VideoForCoinsNo()
    {

        Variables.startGame = true;
        Variables.pauseOn = false;
        if (GeneralSettings.world2CurrentLevel == 0)
        {
            switch (GeneralSettings.world2GameNumberInLevel[0])
            {
                case 1:
                    if (!games.game1.activeSelf)
                    {
                        games.game1.SetActive(true);
                    }
                    break;
                case 2:
                    if (!games.game2.activeSelf)
                    {
                        games.game2.SetActive(true);
                    }
                    break;
                case 3:
                    if (!games.game3.activeSelf)
                    {
                        games.game3.SetActive(true);
                    }
                    break;
                case 4:
                    if (!games.game4.activeSelf)
                    {
                        games.game4.SetActive(true);
                    }
                    break;
                case 5:
                    if (!games.game5.activeSelf)
                    {
                        games.game5.SetActive(true);
                    }
                    break;
                case 6:
                    if (!games.game6.activeSelf)
                    {
                        games.game6.SetActive(true);
                    }
                    break;
            }
            StartCoroutine(Playtimer());
        }
        else if (GeneralSettings.world2CurrentLevel == 1)
        {
            switch (GeneralSettings.world2GameNumberInLevel[1])
            {
                case 1:
                    if (!games.gameTA.activeSelf)
                    {
                        games.gameTA.SetActive(true);
                    }
                    break;
            }
            StartCoroutine(CountdownTimer());
        }
        SoundManager.Instance.BackgroundMenuMusicStop();
        SoundManager.Instance.BackgroundMusicPlay();
        SoundManager.Instance.SoundClickPlay();
        SoundManager.Instance.SoundClickPlay();
        menuManager.ShowMenu(menus.gamePlayMenu);
    }
    /// <summary>
    /// Returns the name of the object whose 2D collider lies under screen position v, or an empty
    /// string when there is none. Points left of the screen's middle use cameraLeft, others
    /// cameraRight: on a 1920-pixel-wide screen x 959 uses the left camera and x 960 the right. A
    /// zero direction makes the raycast test just that one world point.
    /// </summary>
    public string RaycastFunct2D(Vector3 v)
    {

        Vector2 v2;
        if (v.x < Screen.width / 2)
        {
            v2 = cameraLeft.ScreenToWorldPoint(v);
        }
        else
        {
            v2 = cameraRight.ScreenToWorldPoint(v);
        }

        RaycastHit2D hit = Physics2D.Raycast(v2, Vector2.zero);
        

        if (hit.collider != null)
        {
         return hit.transform.name;
        }
        return string.Empty;
    }
}
