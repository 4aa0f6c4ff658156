/*
 * Runs one hidden-object round played on two side-by-side views, where each object exists as a
 * left and a right copy. Awake picks the active game for level 7 or 8, prepares the menus and hint
 * settings, and schedules StartGame. StartGame starts a count-up clock for level 7 or a 30-second
 * countdown for level 8. While the static Variables.startGame flag is true, Update advances the
 * hint nudge, hint expiry and wrong-tap window each frame. Pause, buy-coins and resume paths flip
 * that flag and Variables.pauseOn before stopping or restarting the timer coroutines. The public
 * scoring, combo, wrong-tap, item-list and hint methods change the shared combos, hints and items
 * objects and the static GeneralSettings values.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Awake reads the items, hints, bingos, menus and games groups straight away, so each of them must
/// be assigned before the scene starts.
/// </summary>
public class GameControllerLevelFive : MonoBehaviour
{
    /// <summary>
    /// Grouped references: combo flags, hint timers, list slots and menus live in these objects,
    /// and this controller reads and writes them.
    /// </summary>
    public ScriptsL5 scripts;
    public ItemsL5 items;
    public CombosL5 combos;
    public GamesL5 games;
    public MenusL5 menus;
    public HintL5 hints;
    public BingoL5 bingos;

    /// <summary>
    /// Shows and disables menus; Awake hands it the four menus it manages through disabledObjects.
    /// </summary>
    public MenuManager menuManager;

    /// <summary>
    /// playTime counts elapsed seconds for the level 7 clock; minutes and seconds hold the mm:ss
    /// split that both timers display.
    /// </summary>
    private int playTime, minutes, seconds;
    public Text timeText;
    public Text scoreText;

    private GameObject item1, item2, item3, item4;
    private Text item1text, item2text, item3text, item4text;

    /// <summary>
    /// Running score; AddScore adds to it and copies the total into GeneralSettings.pointsSum.
    /// </summary>
    [HideInInspector]
    public int pointsSum;
    /// <summary>
    /// Count of objects found so far, shown as the first number in scoreText; FillCombo only
    /// advances the combo once this is above zero.
    /// </summary>
    [HideInInspector]
    public int numberOfHiddenObjects;
    /// <summary>
    /// Pending item names. The list slots take the value of its first entry, and EnableCollider
    /// then removes that same first entry, so the dictionary is consumed from the front one name at
    /// a time.
    /// </summary>
    [HideInInspector]
    public Dictionary<string, string> hiddenObjectsDictionary;
    /// <summary>
    /// Delay in seconds before StartGame runs; Awake sets it.
    /// </summary>
    [HideInInspector]
    public float startGameTime;
    /// <summary>
    /// Seconds left in the two-second window after a wrong tap; Update counts it down while
    /// isWrongAnswer is set.
    /// </summary>
    [HideInInspector]
    public float timerForWrongAnswers;
    private bool isWrongAnswer;
    /// <summary>
    /// Wrong taps since the last reset; PauseGameOnFiveWrongAnswers opens the penalty menu once
    /// this reaches five.
    /// </summary>
    [HideInInspector]
    public int numberOfWrongAnswers;
    
    /// <summary>
    /// Seconds left on the level 8 countdown; Awake sets it to 30 and CountdownTimer lowers it by
    /// one per tick.
    /// </summary>
    private int timeInt;
    public int TimeInt
    {
        get { return timeInt; }
        set { timeInt = value; }
    }

    /// <summary>
    /// The left and right views; WrongAnswer picks a camera by canvas and RaycastFunct2D picks one
    /// by screen half.
    /// </summary>
    public Camera cameraLeft, cameraRight;
    public GameObject canvasLeft;
    public GameObject canvasRight;

    /// <summary>
    /// Prefab that HintTheObject clones twice per hint, once for each canvas.
    /// </summary>
    public GameObject checker;
    /// <summary>
    /// Total objects in the active game. Awake sets it from the game number, and HintTheObject
    /// shows it as the second number in scoreText.
    /// </summary>
    public int numberOfObjects;

    /// <summary>
    /// Parallel arrays: normalFonts[i] maps to thaiFonts[i], and index 4 is the fallback for
    /// unknown fonts, so both arrays need at least six entries.
    /// </summary>
    public Font[] normalFonts;
    public Font[] thaiFonts;

    /// <summary>
    /// True once Text components have been switched to the Thai set; it keeps ChangeFontForThai
    /// from converting in the same direction twice.
    /// </summary>
    public bool usingThaiFont = false;

    public GameObject[] hiddenObjectsInThisGame;

    void Awake()
    {
        // Stores the current level and world, and Save writes them to disk now rather than waiting
        // for the application to quit.
        PlayerPrefs.SetInt("level", GeneralSettings.currentLevel);
        PlayerPrefs.SetInt("world", GeneralSettings.currentWorld);
        PlayerPrefs.Save();
        print("game in level " + GeneralSettings.currentLevel + ": " + GeneralSettings.gameNumberInLevel[GeneralSettings.currentLevel]);

        // Resources.FindObjectsOfTypeAll also returns Text on inactive objects, so the menus
        // disabled below still get the right font.
        ChangeFontForThai();

        // Only the first game of a level asks the asset bundle manager for a download; later games
        // in the level skip it.
        if(GeneralSettings.gameNumberInLevel[GeneralSettings.currentLevel]==1)
        {
            if(GameObject.FindGameObjectWithTag("AssetBundleManager")!=null)
            {
                GameObject.FindGameObjectWithTag("AssetBundleManager").GetComponent<AssetBundleManager>().
                    StartDownloadScene("6");//asset bundle name to download
            }
        }
        // StartGame is invoked this many seconds after Awake, so the clock and gameplay menu
        // appear only after that delay.
        startGameTime = 1.25f;
        numberOfHiddenObjects = pointsSum = 0;
        // Empties all four list slots, so no leftover text can match in ChangeObjectInList.
        items.item4text.text = items.item3text.text = items.item2text.text = items.item1text.text = string.Empty;
        timerForWrongAnswers = 0;
        numberOfWrongAnswers = 0;
        // Animator state hashes are computed once here; Hint later plays lostCoinsState by hash.
        bingos.bingoStateHash = Animator.StringToHash("Base Layer.Bingo2Animation");
        // Matches the 00:30 that StartGame writes for level 8 before the countdown begins.
        timeInt = 30;//seconds
        // A shown hint lasts 1.5 seconds, and the button nudges after 10 seconds without one;
        // DisableHint and DisableHintAfterSeconds restore these same values.
        hints.hintDisableTime = 1.5f;
        hints.hintInactivityTime = 10;
        hints.lostCoinsState = Animator.StringToHash("Base Layer.LoseCoins");
        hints.buyCoinsState = Animator.StringToHash("Base Layer.BuyHints");

        // The menu manager receives its list of four menus, and each is then disabled, so gameplay
        // only appears when StartGame calls ShowMenu.
        menuManager.disabledObjects = new GameObject[4];
        menuManager.disabledObjects[0] = menus.pauseMenu;
        menuManager.disabledObjects[1] = menus.highScoreMenu;
        menuManager.disabledObjects[2] = menus.penaltyPauseMenu;
        menuManager.disabledObjects[3] = menus.gamePlayMenu;
        menuManager.DisableObject(menus.pauseMenu);
        menuManager.DisableObject(menus.highScoreMenu);
        menuManager.DisableObject(menus.penaltyPauseMenu);
        menuManager.DisableObject(menus.gamePlayMenu);

        // Level 7 has six games and level 8 has one. numberOfObjects must equal the objects placed
        // in the chosen game for the score total to read right. Any other level or game number
        // activates nothing and leaves numberOfObjects at its Inspector value.
        if (GeneralSettings.currentLevel == 7)
        {
            switch (GeneralSettings.gameNumberInLevel[7])
            {
                case 1:
                    {
                        games.game1.SetActive(true);
                        numberOfObjects = 4;
                        break;
                    }
                case 2:
                    {
                        games.game2.SetActive(true);
                        numberOfObjects = 5;
                        break;
                    }
                case 3:
                    {
                        games.game3.SetActive(true);
                        numberOfObjects = 5;
                        break;
                    }
                case 4:
                    {
                        games.game4.SetActive(true);
                        numberOfObjects = 6;
                        break;
                    }
                case 5:
                    {
                        games.game5.SetActive(true);
                        numberOfObjects = 6;
                        break;
                    }
                case 6:
                    {
                        games.game6.SetActive(true);
                        numberOfObjects = 7;
                        break;
                    }
            }
        }
        else if (GeneralSettings.currentLevel == 8)
        {
            switch (GeneralSettings.gameNumberInLevel[8])
            {
                case 1:
                    {
                        games.gameTA.SetActive(true);
                        numberOfObjects = 7;
                        break;
                    }
            }
        }

        // Invoke looks the method up by its name string, so renaming StartGame would stop this
        // call from reaching it.
        Invoke("StartGame", startGameTime);

        // Enables the hint button only if coins already cover a hint; nothing here disables it.
        CheckCoinsForHint();
        SoundManager.Instance.BackgroundMenuMusicStop();
        SoundManager.Instance.BackgroundMusicPlay();
    }

    /// <summary>
    /// Switches every Text between the normal and Thai fonts according to the saved language code.
    /// usingThaiFont makes each direction run only when the language has actually changed.
    /// </summary>
    public void ChangeFontForThai()
    {
        if (PlayerPrefs.GetString("choosenLanguage") == "_th")
        {
            if (!usingThaiFont)
            {
                usingThaiFont = true;
                // Includes Text on inactive objects and loaded assets, not only those active in
                // the scene.
                Text[] allObjects = Resources.FindObjectsOfTypeAll<Text>();
                for (int i = 0; i < allObjects.Length; i++)
                {
                    if (allObjects[i].font == normalFonts[0])//times
                    {
                        allObjects[i].font = thaiFonts[0];
                    }
                    else if (allObjects[i].font == normalFonts[1])//lexedBold
                    {
                        allObjects[i].font = thaiFonts[1];
                    }
                    else if (allObjects[i].font == normalFonts[2])//noteworthy
                    {
                        allObjects[i].font = thaiFonts[2];
                    }
                    else if (allObjects[i].font == normalFonts[3])//cambr
                    {
                        allObjects[i].font = thaiFonts[3];
                    }
                    else if (allObjects[i].font == normalFonts[4])//kenvector
                    {
                        allObjects[i].font = thaiFonts[4];
                    }
                    else if (allObjects[i].font == normalFonts[5])//edo
                    {
                        allObjects[i].font = thaiFonts[5];
                    }
                    else
                    {
                        // Any font not found in normalFonts is given thaiFonts[4].
                        allObjects[i].font = thaiFonts[4];
                    }

                    // Each text is passed through ThaiFontAdjuster once per switch to Thai; the
                    // usingThaiFont guard keeps it from being adjusted twice.
                    allObjects[i].text = ThaiFontAdjuster.Adjust(allObjects[i].text);
                }
            }
        }
        // A separate if rather than an else: it runs for any saved code other than _th, including
        // when none is saved and GetString returns an empty string.
        if(PlayerPrefs.GetString("choosenLanguage") != "_th")
        {
            if (usingThaiFont)
            {
                usingThaiFont = false;
                Text[] allObjects = Resources.FindObjectsOfTypeAll<Text>();
                for (int i = 0; i < allObjects.Length; i++)
                {
                    if (allObjects[i].font == thaiFonts[0])
                    {
                        allObjects[i].font = normalFonts[0];
                    }
                    else if (allObjects[i].font == thaiFonts[1])
                    {
                        allObjects[i].font = normalFonts[1];
                    }
                    else if (allObjects[i].font == thaiFonts[2])
                    {
                        allObjects[i].font = normalFonts[2];
                    }
                    else if (allObjects[i].font == thaiFonts[3])
                    {
                        allObjects[i].font = normalFonts[3];
                    }
                    else if (allObjects[i].font == thaiFonts[4])
                    {
                        allObjects[i].font = normalFonts[4];
                    }
                    else if (allObjects[i].font == thaiFonts[5])
                    {
                        allObjects[i].font = normalFonts[5];
                    }
                    else
                    {
                        // Any font not found in thaiFonts is given normalFonts[4], mirroring the
                        // Thai branch.
                        allObjects[i].font = normalFonts[4];
                    }
                }
            }
        }
    }

    /// <summary>
    /// Begins play after the Awake delay: shows the gameplay menu, raises the shared start flag,
    /// clears combos and starts the timer for the current level.
    /// </summary>
    private void StartGame()
    {
        menuManager.ShowMenu(menus.gamePlayMenu);

        // Must be set before the coroutines start, because both timer loops run only while this
        // flag is true.
        Variables.startGame = true;
        combos.comboFull.fillAmount = 0;
        combos.combo2x = false;
        combos.combo3x = false;
        combos.combo4x = false;
        combos.combo5x = false;
        combos.combo6x = false;

        playTime = 0;
        seconds = 0;
        minutes = 0;
        // Level 7 counts up from 00:00, while level 8 counts down from timeInt; other levels get
        // no timer.
        if (GeneralSettings.currentLevel == 7)
        {
            StartCoroutine(Playtimer());
        }
        else if (GeneralSettings.currentLevel == 8)
        {
            timeText.text = string.Format("{0:00}:{1:00}", minutes, 30);
            StartCoroutine(CountdownTimer());
        }
    }

    /// <summary>
    /// Hint timers and the wrong-tap window advance only while play is running, so pauses and menus
    /// freeze them.
    /// </summary>
    void Update()
    {
        if (Variables.startGame)
        {
            HintBtnInactivity();
            DisableHintAfterSeconds();

            if(isWrongAnswer)
            {
                // Example: WrongAnswer sets 2 seconds, so at 60 frames per second about 120 frames
                // pass before isWrongAnswer clears.
                timerForWrongAnswers -= Time.deltaTime;
                if(timerForWrongAnswers<=0)
                {
                    isWrongAnswer = false;
                }
            }
        }
    }

    /// <summary>
    /// Count-up clock for level 7. The flag is tested before each one-second wait, so if it turns
    /// false during a wait, one more second is added before the loop ends. WaitForAnimation and
    /// BuyCoins usually end it sooner with StopAllCoroutines.
    /// </summary>
    IEnumerator Playtimer()
    {
        while (Variables.startGame)
        {
            yield return new WaitForSeconds(1);
            // Restarted copies do not reset playTime, so after a resume the clock continues from
            // where it stopped.
            playTime = playTime + 1;
            // Example: playTime 125 gives seconds 5 and minutes 2, shown as 02:05. Minutes wrap at
            // 60, so 3600 seconds shows 00:00.
            seconds = playTime % 60;
            minutes = (playTime / 60) % 60;
            timeText.text = string.Format("{0:00}:{1:00}", minutes, seconds);
        }
    }

    /// <summary>
    /// Level 8 countdown that steps down from timeInt once per second while Variables.startGame is
    /// true.
    /// </summary>
    IEnumerator CountdownTimer()
    {
        while (Variables.startGame)
        {
            yield return new WaitForSeconds(1);//1 second
            if (timeInt > 0)
            {
                // The clock sound plays on the ticks that begin at 5, 4, 3, 2 and 1, before the
                // decrement, so it plays five times in all.
                if (timeInt <= 5 && timeInt > 0)
                {
                    SoundManager.Instance.ClockPlay();
                }

                timeInt = timeInt - 1;
                // While timeInt is below 60, minutes stays 0; for example, 29 shows as 00:29.
                seconds = timeInt % 60;
                minutes = (timeInt / 60) % 60;
                timeText.text = string.Format("{0:00}:{1:00}", minutes, seconds);
            }
            else
            {
                // Once timeInt reaches zero, this branch repeats every second while play
                // continues, redrawing 00:00 and replaying both end sounds. The loop exits only
                // when the flag turns false.
                timeText.text = string.Format("{0:00}:{1:00}", minutes, timeInt);
                SoundManager.Instance.ClockPlayStop();
                SoundManager.Instance.ClockEndPlay();
            }
        }
    }

    /// <summary>
    /// Per-frame nudge for the hint button. With enough coins and no hint showing,
    /// hintInactivityTime counts down from 10. When it drops below zero, the button animation and
    /// sound play and the count restarts at 10. With a hint showing or too few coins, the count is
    /// held at 10.
    /// </summary>
    private void HintBtnInactivity()
    {
        if (hints.hintInactivityTime >= 0 && !hints.hintOn
            && (GeneralSettings.coins >= GeneralSettings.coinsForHint))
        {
            hints.hintInactivityTime -= Time.deltaTime;
        }
        else if (!hints.hintOn && (GeneralSettings.coins >= GeneralSettings.coinsForHint))
        {
            // Reached only after the count has gone negative, so the nudge fires about every 10
            // seconds of running play; FillCombo resets the count on each correct find.
            hints.buttonHintAnimHolder.animation.Play();
            SoundManager.Instance.SoundHintInactivity();
            hints.hintInactivityTime = 10f;
        }
        else if (hints.hintOn || GeneralSettings.coins < GeneralSettings.coinsForHint)
        {
            hints.hintInactivityTime = 10;
        }
    }

    /// <summary>
    /// Ends a hint 1.5 seconds after it appears, counting down only while hintOn is true.
    /// </summary>
    private void DisableHintAfterSeconds()
    {
        if (hints.hintOn)
        {
            hints.hintDisableTime -= Time.deltaTime;
            if (hints.hintDisableTime <= 0)
            {
                // hintOn is known to be true here, so this toggle sets it to false.
                hints.hintOn = !hints.hintOn;
                // FindGameObjectsWithTag returns only active objects, so this turns off only the
                // hint markers still on screen.
                GameObject[] hintsArray = GameObject.FindGameObjectsWithTag("Hint");
                for (int i = 0; i < hintsArray.Length; i++)
                {
                    hintsArray[i].SetActive(false);
                }
                hints.hintInactivityTime = 10;
                hints.hintDisableTime = 1.5f;
                // Re-enables the button only if the player can still afford another hint.
                CheckCoinsForHint();
            }
        }
    }

    /// <summary>
    /// Waits for a menu's open animation to finish, then shuts the round down: hides the active
    /// game, stops every coroutine on this component, clears the combo and hint, and switches to
    /// menu music.
    /// </summary>
    public IEnumerator WaitForAnimation(Animator animator)
    {
        do
        {
            // The do-while yields at least one frame before reading the state. It keeps waiting
            // until layer 0's normalizedTime reaches 1, meaning the current state has played
            // through once.
            yield return null;
        } while (animator.GetCurrentAnimatorStateInfo(0).normalizedTime < 1);

        //Disable objects only when animation finished !
        if (GeneralSettings.currentLevel == 7)
        {
            switch (GeneralSettings.gameNumberInLevel[7])
            {
                case 1:
                    {
                        if (games.game1.activeSelf)
                        {
                            games.game1.SetActive(false);
                        }
                        break;
                    }
                case 2:
                    {
                        if (games.game2.activeSelf)
                        {
                            games.game2.SetActive(false);
                        }
                        break;
                    }
                case 3:
                    {
                        if (games.game3.activeSelf)
                        {
                            games.game3.SetActive(false);
                        }
                        break;
                    }
                case 4:
                    {
                        if (games.game4.activeSelf)
                        {
                            games.game4.SetActive(false);
                        }
                        break;
                    }
                case 5:
                    {
                        if (games.game5.activeSelf)
                        {
                            games.game5.SetActive(false);
                        }
                        break;
                    }
                case 6:
                    {
                        if (games.game6.activeSelf)
                        {
                            games.game6.SetActive(false);
                        }
                        break;
                    }
            }
        }
        else if (GeneralSettings.currentLevel == 8)
        {
            switch (GeneralSettings.gameNumberInLevel[8])
            {
                case 1:
                    {
                        if (games.gameTA.activeSelf)
                        {
                            games.gameTA.SetActive(false);
                        }
                        break;
                    }
            }
        }
        // Stops the running timer; ResumeGame and the VideoForCoins methods later start a fresh
        // one.
        StopAllCoroutines();

        ResetCombo();
        DisableHint();

        SoundManager.Instance.BackgroundMusicStop();
        SoundManager.Instance.BackgroundMenuMusicPlay();
        SoundManager.Instance.SoundClickPlay();
    }

    /// <summary>
    /// Clearing Variables.startGame freezes Update's timers at once. The game view stays visible
    /// until WaitForAnimation sees the pause menu animation finish.
    /// </summary>
    public void PauseGame()
    {
        menuManager.ShowMenu(menus.pauseMenu);
        Variables.startGame = false;
        Variables.pauseOn = true;
        StartCoroutine(WaitForAnimation(menus.pauseMenu.GetComponent<Animator>()));
    }

    /// <summary>
    /// Undoes a pause. The flags are set first so the restarted timer loop runs. It then shows the
    /// game for the level again and starts the matching timer, which keeps its elapsed or remaining
    /// seconds.
    /// </summary>
    public void ResumeGame()
    {
        Variables.startGame = true;
        Variables.pauseOn = false;

        if (GeneralSettings.currentLevel == 7)
        {
            switch (GeneralSettings.gameNumberInLevel[7])
            {
                case 1:
                    {
                        if (!games.game1.activeSelf)
                        {
                            games.game1.SetActive(true);
                        }
                        break;
                    }
                case 2:
                    {
                        if (!games.game2.activeSelf)
                        {
                            games.game2.SetActive(true);
                        }
                        break;
                    }
                case 3:
                    {
                        if (!games.game3.activeSelf)
                        {
                            games.game3.SetActive(true);
                        }
                        break;
                    }
                case 4:
                    {
                        if (!games.game4.activeSelf)
                        {
                            games.game4.SetActive(true);
                        }
                        break;
                    }
                case 5:
                    {
                        if (!games.game5.activeSelf)
                        {
                            games.game5.SetActive(true);
                        }
                        break;
                    }
                case 6:
                    {
                        if (!games.game6.activeSelf)
                        {
                            games.game6.SetActive(true);
                        }
                        break;
                    }
            }
            StartCoroutine(Playtimer());
        }
        else if (GeneralSettings.currentLevel == 8)
        {
            switch (GeneralSettings.gameNumberInLevel[8])
            {
                case 1:
                    {
                        if (!games.gameTA.activeSelf)
                        {
                            games.gameTA.SetActive(true);
                        }
                        break;
                    }
            }
            StartCoroutine(CountdownTimer());
        }

        SoundManager.Instance.BackgroundMenuMusicStop();
        SoundManager.Instance.BackgroundMusicPlay();
        SoundManager.Instance.SoundClickPlay();
        menuManager.ShowMenu(menus.gamePlayMenu);
    }

    /// <summary>
    /// Replaces the first of the four list slots whose text equals value, checking slots 1 to 4 in
    /// order; key plays no part. If no slot matches, nothing changes and the dictionary is left
    /// untouched.
    /// </summary>
    public void ChangeObjectInList(string key, string value)
    {
        if (items.item1text.text.Equals(value))
        {
            SetAndRemoveText(items.item1text, items.item1AnimHolder);
        }
        else if (items.item2text.text.Equals(value))
        {
            SetAndRemoveText(items.item2text, items.item2AnimHolder);
        }
        else if (items.item3text.text.Equals(value))
        {
            SetAndRemoveText(items.item3text, items.item3AnimHolder);
        }
        else if (items.item4text.text.Equals(value))
        {
            SetAndRemoveText(items.item4text, items.item4AnimHolder);
        }
    }

    /// <summary>
    /// Refills a slot from the front of hiddenObjectsDictionary and plays the item animation. When
    /// no names remain, it empties the slot and plays the disappear animation instead.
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
        // With an empty name, no case in EnableCollider matches, so this call only removes the
        // first dictionary entry, the same one just shown. Example: if the first entry's value is
        // Globe, the slot shows Globe and that entry leaves the dictionary.
        EnableCollider(string.Empty);
    }

    /// <summary>
    /// Turns on the colliders of both the left and right copy of the named object. It then removes
    /// the first entry of hiddenObjectsDictionary, whatever the name was. When the dictionary is
    /// empty, it does nothing at all.
    /// </summary>
    public void EnableCollider(string item)
    {
        if (hiddenObjectsDictionary.Count > 0)
        {
            switch (item)
            {
                // Each name maps to one number N and enables Object_N_Left and Object_N_Right; for
                // example, Globe maps to Object_4_Left and Object_4_Right. GameObject.Find only
                // finds active objects, so both copies must be active when the name is passed.
                case "Dog":
                    {
                        GameObject.Find("Object_1_Left").collider2D.enabled =
                        GameObject.Find("Object_1_Right").collider2D.enabled = true;
                        break;
                    }
                case "Barbell":
                    {
                        GameObject.Find("Object_2_Left").collider2D.enabled =
                        GameObject.Find("Object_2_Right").collider2D.enabled = true;
                        break;
                    }
                case "Handbag":
                    {
                        GameObject.Find("Object_3_Left").collider2D.enabled =
                        GameObject.Find("Object_3_Right").collider2D.enabled = true;
                        break;
                    }
                case "Globe":
                    {
                        GameObject.Find("Object_4_Left").collider2D.enabled =
                        GameObject.Find("Object_4_Right").collider2D.enabled = true;
                        break;
                    }
                case "Bottle":
                    {
                        GameObject.Find("Object_5_Left").collider2D.enabled =
                        GameObject.Find("Object_5_Right").collider2D.enabled = true;
                        break;
                    }
                case "Stool":
                    {
                        GameObject.Find("Object_6_Left").collider2D.enabled =
                        GameObject.Find("Object_6_Right").collider2D.enabled = true;
                        break;
                    }
                case "African Drum":
                    {
                        GameObject.Find("Object_7_Left").collider2D.enabled =
                        GameObject.Find("Object_7_Right").collider2D.enabled = true;
                        break;
                    }
                case "Pillow":
                    {
                        GameObject.Find("Object_8_Left").collider2D.enabled =
                        GameObject.Find("Object_8_Right").collider2D.enabled = true;
                        break;
                    }
                case "Pan Flute":
                    {
                        GameObject.Find("Object_9_Left").collider2D.enabled =
                        GameObject.Find("Object_9_Right").collider2D.enabled = true;
                        break;
                    }
                case "Beer":
                    {
                        GameObject.Find("Object_10_Left").collider2D.enabled =
                        GameObject.Find("Object_10_Right").collider2D.enabled = true;
                        break;
                    }
                case "Water Jug":
                    {
                        GameObject.Find("Object_11_Left").collider2D.enabled =
                        GameObject.Find("Object_11_Right").collider2D.enabled = true;
                        break;
                    }
                case "Kettle":
                    {
                        GameObject.Find("Object_12_Left").collider2D.enabled =
                        GameObject.Find("Object_12_Right").collider2D.enabled = true;
                        break;
                    }
                case "Cat Statue":
                    {
                        GameObject.Find("Object_13_Left").collider2D.enabled =
                        GameObject.Find("Object_13_Right").collider2D.enabled = true;
                        break;
                    }
                case "Horse Spring Rider":
                    {
                        GameObject.Find("Object_14_Left").collider2D.enabled =
                        GameObject.Find("Object_14_Right").collider2D.enabled = true;
                        break;
                    }
                case "Football":
                    {
                        GameObject.Find("Object_15_Left").collider2D.enabled =
                        GameObject.Find("Object_15_Right").collider2D.enabled = true;
                        break;
                    }
                case "Woman's Shoe":
                    {
                        GameObject.Find("Object_16_Left").collider2D.enabled =
                        GameObject.Find("Object_16_Right").collider2D.enabled = true;
                        break;
                    }
                case "Candlestick":
                    {
                        GameObject.Find("Object_17_Left").collider2D.enabled =
                        GameObject.Find("Object_17_Right").collider2D.enabled = true;
                        break;
                    }
                case "Rubber Duck":
                    {
                        GameObject.Find("Object_18_Left").collider2D.enabled =
                        GameObject.Find("Object_18_Right").collider2D.enabled = true;
                        break;
                    }
                case "Fin":
                    {
                        GameObject.Find("Object_19_Left").collider2D.enabled =
                        GameObject.Find("Object_19_Right").collider2D.enabled = true;
                        break;
                    }
                case "Snail Statue":
                    {
                        GameObject.Find("Object_20_Left").collider2D.enabled =
                        GameObject.Find("Object_20_Right").collider2D.enabled = true;
                        break;
                    }
                case "Baseball Glove":
                    {
                        GameObject.Find("Object_21_Left").collider2D.enabled =
                        GameObject.Find("Object_21_Right").collider2D.enabled = true;
                        break;
                    }
                case "Dart Board":
                    {
                        GameObject.Find("Object_22_Left").collider2D.enabled =
                        GameObject.Find("Object_22_Right").collider2D.enabled = true;
                        break;
                    }
                case "Flag":
                    {
                        GameObject.Find("Object_23_Left").collider2D.enabled =
                        GameObject.Find("Object_23_Right").collider2D.enabled = true;
                        break;
                    }
                case "Apple":
                    {
                        GameObject.Find("Object_24_Left").collider2D.enabled =
                        GameObject.Find("Object_24_Right").collider2D.enabled = true;
                        break;
                    }
                case "Orange":
                    {
                        GameObject.Find("Object_25_Left").collider2D.enabled =
                        GameObject.Find("Object_25_Right").collider2D.enabled = true;
                        break;
                    }
                case "Cheeseburger":
                    {
                        GameObject.Find("Object_26_Left").collider2D.enabled =
                        GameObject.Find("Object_26_Right").collider2D.enabled = true;
                        break;
                    }
                case "Amphora":
                    {
                        GameObject.Find("Object_27_Left").collider2D.enabled =
                        GameObject.Find("Object_27_Right").collider2D.enabled = true;
                        break;
                    }
                case "Wooden Zebra":
                    {
                        GameObject.Find("Object_28_Left").collider2D.enabled =
                        GameObject.Find("Object_28_Right").collider2D.enabled = true;
                        break;
                    }
                case "White Vase":
                    {
                        GameObject.Find("Object_29_Left").collider2D.enabled =
                        GameObject.Find("Object_29_Right").collider2D.enabled = true;
                        break;
                    }
                case "Plush Elephant":
                    {
                        GameObject.Find("Object_30_Left").collider2D.enabled =
                        GameObject.Find("Object_30_Right").collider2D.enabled = true;
                        break;
                    }
                case "Table Tennis Racket":
                    {
                        GameObject.Find("Object_31_Left").collider2D.enabled =
                        GameObject.Find("Object_31_Right").collider2D.enabled = true;
                        break;
                    }
                case "Rooster Statue":
                    {
                        GameObject.Find("Object_32_Left").collider2D.enabled =
                        GameObject.Find("Object_32_Right").collider2D.enabled = true;
                        break;
                    }
                case "Signal Light":
                    {
                        GameObject.Find("Object_33_Left").collider2D.enabled =
                        GameObject.Find("Object_33_Right").collider2D.enabled = true;
                        break;
                    }
                case "Rabbit Statue":
                    {
                        GameObject.Find("Object_34_Left").collider2D.enabled =
                        GameObject.Find("Object_34_Right").collider2D.enabled = true;
                        break;
                    }
                case "Bowling Pin":
                    {
                        GameObject.Find("Object_35_Left").collider2D.enabled =
                        GameObject.Find("Object_35_Right").collider2D.enabled = true;
                        break;
                    }
                case "Ewer":
                    {
                        GameObject.Find("Object_36_Left").collider2D.enabled =
                        GameObject.Find("Object_36_Right").collider2D.enabled = true;
                        break;
                    }
                case "Button":
                    {
                        GameObject.Find("Object_37_Left").collider2D.enabled =
                        GameObject.Find("Object_37_Right").collider2D.enabled = true;
                        break;
                    }
                case "White Teddy Bear":
                    {
                        GameObject.Find("Object_38_Left").collider2D.enabled =
                        GameObject.Find("Object_38_Right").collider2D.enabled = true;
                        break;
                    }
                case "CD":
                    {
                        GameObject.Find("Object_39_Left").collider2D.enabled =
                        GameObject.Find("Object_39_Right").collider2D.enabled = true;
                        break;
                    }
                case "Bell":
                    {
                        GameObject.Find("Object_40_Left").collider2D.enabled =
                        GameObject.Find("Object_40_Right").collider2D.enabled = true;
                        break;
                    }
                case "Wings":
                    {
                        GameObject.Find("Object_41_Left").collider2D.enabled =
                        GameObject.Find("Object_41_Right").collider2D.enabled = true;
                        break;
                    }
                case "Wooden Cheetah":
                    {
                        GameObject.Find("Object_42_Left").collider2D.enabled =
                        GameObject.Find("Object_42_Right").collider2D.enabled = true;
                        break;
                    }
                case "Bird Statue":
                    {
                        GameObject.Find("Object_43_Left").collider2D.enabled =
                        GameObject.Find("Object_43_Right").collider2D.enabled = true;
                        break;
                    }
                case "Grandfather's Cap":
                    {
                        GameObject.Find("Object_44_Left").collider2D.enabled =
                        GameObject.Find("Object_44_Right").collider2D.enabled = true;
                        break;
                    }
                case "Ant":
                    {
                        GameObject.Find("Object_45_Left").collider2D.enabled =
                        GameObject.Find("Object_45_Right").collider2D.enabled = true;
                        break;
                    }
            }
            // Runs even for names with no case, such as the empty string from SetAndRemoveText, so
            // each call on a non-empty dictionary consumes exactly one entry.
            hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key);
        }
    }

    /// <summary>
    /// Multiplies the points by the first combo flag found true, checking 2x up to 6x in that
    /// order, and by 1 when none is set. Example: 50 points with combo3x set adds 150.
    /// </summary>
    public void AddScore(int pointsPerObject)
    {
        if (combos.combo2x)
        {
            pointsSum = pointsSum + (2 * pointsPerObject);
        }
        else if (combos.combo3x)
        {
            pointsSum = pointsSum + (3 * pointsPerObject);
        }
        else if (combos.combo4x)
        {
            pointsSum = pointsSum + (4 * pointsPerObject);
        }
        else if (combos.combo5x)
        {
            pointsSum = pointsSum + (5 * pointsPerObject);
        }
        else if (combos.combo6x)
        {
            pointsSum = pointsSum + (6 * pointsPerObject);
        }
        else
        {
            pointsSum = pointsSum + (1 * pointsPerObject);
        }
        GeneralSettings.pointsSum = pointsSum;
    }

    /// <summary>
    /// Raises the combo one step per correct find and refills the bar. An empty bar starts at 2x,
    /// and a partly drained bar moves 2x to 3x and so on up to 6x, where it stays. These steps run
    /// only once numberOfHiddenObjects is above zero.
    /// </summary>
    public void FillCombo()
    {
        if (numberOfHiddenObjects > 0)
        {
            if (combos.comboFull.fillAmount == 0)
            {
                combos.comboFull.fillAmount = 1;
                combos.combo2x = true;
            }
            else if (combos.comboFull.fillAmount < 1 && combos.combo2x)
            {
                combos.comboFull.fillAmount = 1;
                combos.combo2x = false;
                combos.combo3x = true;
            }
            else if (combos.comboFull.fillAmount < 1 && combos.combo3x)
            {
                combos.comboFull.fillAmount = 1;
                combos.combo2x = combos.combo3x = false;
                combos.combo4x = true;
            }
            else if (combos.comboFull.fillAmount < 1 && combos.combo4x)
            {
                combos.comboFull.fillAmount = 1;
                combos.combo2x = combos.combo3x = combos.combo4x = false;
                combos.combo5x = true;
            }
            else if (combos.comboFull.fillAmount < 1 && combos.combo5x)
            {
                combos.comboFull.fillAmount = 1;
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
                combos.combo6x = true;
            }
            else if (combos.comboFull.fillAmount < 1 && combos.combo6x)
            {
                combos.comboFull.fillAmount = 1;
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
                combos.combo6x = true;
            }
        }
        // The sound and the inactivity reset happen on every call, even when the combo did not
        // change.
        SoundManager.Instance.SoundCorrectPlay();

        //disable hint inactivity
        hints.hintInactivityTime = 10;
    }

    /// <summary>
    /// Drains the bar by one third per second of Time.deltaTime, so a full bar empties in 3 seconds
    /// at every level. It must run once per frame for that rate to hold. When the bar reaches zero,
    /// all flags clear, and the next FillCombo starts again at 2x.
    /// </summary>
    public void ComboByTime()
    {
        if (combos.combo2x)
        {
            combos.comboFull.fillAmount -= (1 / 3f) * Time.deltaTime;
            // Image.fillAmount is clamped to the 0 to 1 range, so a drained bar reads exactly 0,
            // which is what FillCombo's first branch tests for.
            if (combos.comboFull.fillAmount <= 0)
            {
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
            }
        }
        else if (combos.combo3x)
        {
            // Each branch also clears the flags below the active one, so only one level stays set.
            combos.combo2x = false;
            combos.comboFull.fillAmount -= (1 / 3f) * Time.deltaTime;
            if (combos.comboFull.fillAmount <= 0)
            {
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
            }
        }
        else if (combos.combo4x)
        {
            combos.combo2x = combos.combo3x = false;
            combos.comboFull.fillAmount -= (1 / 3f) * Time.deltaTime;
            if (combos.comboFull.fillAmount <= 0)
            {
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
            }
        }
        else if (combos.combo5x)
        {
            combos.combo2x = combos.combo3x = combos.combo4x = false;
            combos.comboFull.fillAmount -= (1 / 3f) * Time.deltaTime;
            if (combos.comboFull.fillAmount <= 0)
            {
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
            }
        }
        else if (combos.combo6x)
        {
            combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
            combos.comboFull.fillAmount -= (1 / 3f) * Time.deltaTime;
            if (combos.comboFull.fillAmount <= 0)
            {
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
            }
        }
        else
        {
            combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
        }
    }

    /// <summary>
    /// Handles a tap that hit no hidden object. It counts the tap, opens a two-second window,
    /// spawns a pooled marker at the tap point on the tapped canvas, plays the wrong sound, and
    /// clears the combo and hint.
    /// </summary>
    public void WrongAnswer(bool onLeftCanvas)
    {
        isWrongAnswer = true;
        timerForWrongAnswers = 2f;
        // Checked right after the timer is set to 2, so the count rises by one on every call.
        if(timerForWrongAnswers>=0)
        {
            numberOfWrongAnswers++;
        }

        Ray ray;
        if (onLeftCanvas)
            ray = cameraLeft.ScreenPointToRay(Input.mousePosition);
        else
            ray = cameraRight.ScreenPointToRay(Input.mousePosition);
        // The ray origin is the tap point on the camera's near plane; its x and y place the
        // marker, and its z is replaced with 20.
        Vector3 pos = ray.origin;

        GameObject go = WrongAnswerObjectPooler.instance.GetPooledObject();
        // An empty pool ends the call here, so that tap gets no sound, combo reset or hint reset.
        if (go == null) { return; }
        go.transform.position = new Vector3(pos.x, pos.y, 20);
        go.transform.rotation = transform.rotation;
        go.SetActive(true);
        // SetParent keeps the world position by default, so the marker stays where it was placed.
        if (onLeftCanvas)
            go.transform.SetParent(canvasLeft.transform);
        else
            go.transform.SetParent(canvasRight.transform);

        // Sibling index 0 draws the marker first, behind the canvas's other children.
        go.transform.SetSiblingIndex(0);
        SoundManager.Instance.SoundWrongPlay();

        ResetCombo();
        DisableHint();
    }

    /// <summary>
    /// Clears the wrong-tap count and window and hides every active WrongAnswer marker; does
    /// nothing when no wrong taps are counted.
    /// </summary>
    public void ResetWrongAnswers()
    {
        if (numberOfWrongAnswers > 0)
        {
            numberOfWrongAnswers = 0;
            timerForWrongAnswers = 0;
            isWrongAnswer = false;
            GameObject[] wrongArray = GameObject.FindGameObjectsWithTag("WrongAnswer");
            if (wrongArray != null)
            {
                for (int i = 0; i < wrongArray.Length; i++)
                {
                    wrongArray[i].SetActive(false);
                }
            }
            else
            {
                Debug.LogWarning("wrongArray is null: " + wrongArray);
            }
        }
    }

    /// <summary>
    /// Resets only the count; any markers and the two-second window are left as they are.
    /// </summary>
    public void NumberOfWrongAnswersReset()
    {
        numberOfWrongAnswers = 0;
    }

    /// <summary>
    /// At five or more wrong taps, resets the wrong-tap state and pauses through PauseGame, so the
    /// game hides after the menu animation. It then swaps the pause menu for the penalty menu.
    /// </summary>
    public void PauseGameOnFiveWrongAnswers()
    {
        if (numberOfWrongAnswers >=5)
        {
            numberOfWrongAnswers = 0;
            timerForWrongAnswers = 0;
            isWrongAnswer = false;

            PauseGame();

            if (menus.pauseMenu.activeSelf)
            {
                menus.pauseMenu.SetActive(false);
            }
            menuManager.ShowMenu(menus.penaltyPauseMenu);//show penaltyPauseMenu
            // SendMessage calls a method named Start on the penalty script's object again, so that
            // menu reinitialises each time it is shown.
            scripts.penaltyPauseMenuScript.SendMessage("Start");
        } 
    }

    /// <summary>
    /// Drops to no multiplier; with the bar at 0, the next FillCombo starts at 2x.
    /// </summary>
    public void ResetCombo()
    {
        combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
        combos.comboFull.fillAmount = 0;
    }

    /// <summary>
    /// Buys a hint when none is showing. It spends coinsForHint, saves the coin count, replays the
    /// lost-coins animation and marks one object; without enough coins it opens the video offer
    /// instead. The combo is cleared on every press, even when a hint is already showing.
    /// </summary>
    public void Hint()
    {
        if (!hints.hintOn)//when press Hint it's false
        {
            if (GeneralSettings.coins >= GeneralSettings.coinsForHint)
            {
                // Coins are deducted and saved before HintTheObject searches, so they are spent
                // even if no unfound object remains.
                GeneralSettings.coins -= GeneralSettings.coinsForHint;
                PlayerPrefs.SetInt("coins", GeneralSettings.coins);
                PlayerPrefs.Save();
                // Normalized time 0 restarts the animation from its first frame even if it is
                // already playing.
                hints.lostCoinsAnimator.Play(hints.lostCoinsState,-1,0f);

                HintTheObject();
            }
            else
            {
                Debug.LogWarning("coins<: " );
                BuyCoins();
            }  
        }
        ResetCombo();

        SoundManager.Instance.SoundClickPlay();
    }

    /// <summary>
    /// Marks the first left-side object whose collider is still on, and its right twin, with
    /// checker clones. It then turns both colliders off, so the object counts as found.
    /// </summary>
    private void HintTheObject()
    {
        GameObject hiddenObjects = GameObject.Find("Game_Left/HiddenObjects");
        if (hiddenObjects != null)
        {
            int children = hiddenObjects.transform.childCount;
            for (int i = 0; i < children; ++i)
            {
                // An enabled collider means the object has not been found or hinted yet.
                if (hiddenObjects.transform.GetChild(i).collider2D.enabled)
                {
                    GameObject go;
                    GameObject leftObj = hiddenObjects.transform.GetChild(i).gameObject;

                    // Names must follow Object_<n>_Left. Object_12_Left splits into Object, 12 and
                    // Left, so parts[1] is 12 and the twin is Object_12_Right.
                    string[] parts = leftObj.name.Split(new char[] { '_' });
                    GameObject rightObj = GameObject.Find("Object_" + parts[1] + "_Right");

                    go = Instantiate(checker) as GameObject;
                    // Passing false keeps the clone's local values, so the scale and
                    // anchoredPosition set below are in canvas space.
                    go.transform.SetParent(canvasRight.transform, false);
                    go.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
                    // InverseTransformPoint turns the object's world position into the canvas's
                    // local space for anchoredPosition.
                    go.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(rightObj.transform.position);
                    go.SetActive(true);
                    go.transform.SetSiblingIndex(0);
                    rightObj.collider2D.enabled = false;

                    go = Instantiate(checker) as GameObject;
                    go.transform.SetParent(canvasLeft.transform, false);
                    go.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
                    go.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(leftObj.transform.position);
                    go.SetActive(true);
                    go.transform.SetSiblingIndex(0);
                    leftObj.collider2D.enabled = false;

                    // hintOn is set true so DisableHintAfterSeconds counts down for this hint and
                    // no further hint can be bought until it ends.
                    hints.hintOn = true;
                    // A hinted object is counted like a found one; for example, the display reads
                    // 3 / 6 after the third of six.
                    numberOfHiddenObjects++;
                    scoreText.text = numberOfHiddenObjects + " / " + numberOfObjects;
                    // Only one object is hinted per call.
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
    /// Cancels any hint at once: resets the timers to 1.5 and 10 seconds and hides active Hint
    /// objects. Unlike DisableHintAfterSeconds, it re-enables the button without checking coins.
    /// </summary>
    public void DisableHint()
    {
        hints.hintOn = false;
        hints.hintDisableTime = 1.5f;
        hints.hintInactivityTime = 10;
        GameObject[] hintsArray = GameObject.FindGameObjectsWithTag("Hint");
        if (hintsArray != null)
        {
            for (int i = 0; i < hintsArray.Length; i++)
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
    /// Only ever enables the button; with too few coins it leaves the button as it is.
    /// </summary>
    private void CheckCoinsForHint()
    {
        if (GeneralSettings.coins >= GeneralSettings.coinsForHint)
        {
            EnableBtnHint();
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
    /// Opens the video-for-coins menu and halts play. It clears the start flag and stops all
    /// coroutines, including the timers. It also hides the active game at once, not after a menu
    /// animation, and resets the combo and hint.
    /// </summary>
    private void BuyCoins()
    {
        try
        {
            menuManager.ShowMenu(menus.videoForCoinsMenu);

            Variables.startGame = false;
            StopAllCoroutines();
            Variables.pauseOn = true;

            if (GeneralSettings.currentLevel == 7)
            {
                switch (GeneralSettings.gameNumberInLevel[7])
                {
                    case 1:
                        {
                            if (games.game1.activeSelf)
                            {
                                games.game1.SetActive(false);
                            }
                            break;
                        }
                    case 2:
                        {
                            if (games.game2.activeSelf)
                            {
                                games.game2.SetActive(false);
                            }
                            break;
                        }
                    case 3:
                        {
                            if (games.game3.activeSelf)
                            {
                                games.game3.SetActive(false);
                            }
                            break;
                        }
                    case 4:
                        {
                            if (games.game4.activeSelf)
                            {
                                games.game4.SetActive(false);
                            }
                            break;
                        }
                    case 5:
                        {
                            if (games.game5.activeSelf)
                            {
                                games.game5.SetActive(false);
                            }
                            break;
                        }
                    case 6:
                        {
                            if (games.game6.activeSelf)
                            {
                                games.game6.SetActive(false);
                            }
                            break;
                        }
                }
            }
            else if (GeneralSettings.currentLevel == 8)
            {
                switch (GeneralSettings.gameNumberInLevel[8])
                {
                    case 1:
                        {
                            if (games.gameTA.activeSelf)
                            {
                                games.gameTA.SetActive(false);
                            }
                            break;
                        }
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
            // A UnityException on this path is logged rather than thrown, so Hint's combo reset
            // and click sound still run afterwards.
            Debug.LogError("ex.Message: " + ex.Message);
        }
    }

    /// <summary>
    /// Starts the rewarded video through BannerAndInterstital, then resumes play the same way
    /// ResumeGame does. The timers continue from their saved values.
    /// </summary>
    public void VideoForCoinsYes()
    {
        BannerAndInterstital.Instance.WatcUnityAdsVideoForCoins();
        Variables.startGame = true;
        Variables.pauseOn = false;

        if (GeneralSettings.currentLevel == 7)
        {
            switch (GeneralSettings.gameNumberInLevel[7])
            {
                case 1:
                    {
                        if (!games.game1.activeSelf)
                        {
                            games.game1.SetActive(true);
                        }
                        break;
                    }
                case 2:
                    {
                        if (!games.game2.activeSelf)
                        {
                            games.game2.SetActive(true);
                        }
                        break;
                    }
                case 3:
                    {
                        if (!games.game3.activeSelf)
                        {
                            games.game3.SetActive(true);
                        }
                        break;
                    }
                case 4:
                    {
                        if (!games.game4.activeSelf)
                        {
                            games.game4.SetActive(true);
                        }
                        break;
                    }
                case 5:
                    {
                        if (!games.game5.activeSelf)
                        {
                            games.game5.SetActive(true);
                        }
                        break;
                    }
                case 6:
                    {
                        if (!games.game6.activeSelf)
                        {
                            games.game6.SetActive(true);
                        }
                        break;
                    }
            }
            StartCoroutine(Playtimer());
        }
        else if (GeneralSettings.currentLevel == 8)
        {
            switch (GeneralSettings.gameNumberInLevel[8])
            {
                case 1:
                    {
                        if (!games.gameTA.activeSelf)
                        {
                            games.gameTA.SetActive(true);
                        }
                        break;
                    }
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
    /// Declines the offer and resumes exactly as VideoForCoinsYes does, without the video call.
    /// </summary>
    public void VideoForCoinsNo()
    {
        Variables.startGame = true;
        Variables.pauseOn = false;

        if (GeneralSettings.currentLevel == 7)
        {
            switch (GeneralSettings.gameNumberInLevel[7])
            {
                case 1:
                    {
                        if (!games.game1.activeSelf)
                        {
                            games.game1.SetActive(true);
                        }
                        break;
                    }
                case 2:
                    {
                        if (!games.game2.activeSelf)
                        {
                            games.game2.SetActive(true);
                        }
                        break;
                    }
                case 3:
                    {
                        if (!games.game3.activeSelf)
                        {
                            games.game3.SetActive(true);
                        }
                        break;
                    }
                case 4:
                    {
                        if (!games.game4.activeSelf)
                        {
                            games.game4.SetActive(true);
                        }
                        break;
                    }
                case 5:
                    {
                        if (!games.game5.activeSelf)
                        {
                            games.game5.SetActive(true);
                        }
                        break;
                    }
                case 6:
                    {
                        if (!games.game6.activeSelf)
                        {
                            games.game6.SetActive(true);
                        }
                        break;
                    }
            }
            StartCoroutine(Playtimer());
        }
        else if (GeneralSettings.currentLevel == 8)
        {
            switch (GeneralSettings.gameNumberInLevel[8])
            {
                case 1:
                    {
                        if (!games.gameTA.activeSelf)
                        {
                            games.gameTA.SetActive(true);
                        }
                        break;
                    }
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
    /// Returns the name of the object under a screen point, or an empty string when nothing is hit.
    /// </summary>
    public string RaycastFunct2D(Vector3 v)
    {
        Vector2 rayOrigin;
        // Points left of the screen middle use the left camera, and all others use the right.
        // Screen.width / 2 is integer division: on a 1921-pixel screen the split is at 960, so x
        // 960.5 goes to the right camera.
        if (v.x < Screen.width / 2)
        {
            rayOrigin = (Vector2)cameraLeft.ScreenToWorldPoint(v);
        }
        else
        {
            rayOrigin = (Vector2)cameraRight.ScreenToWorldPoint(v);
        }
        // A zero direction makes the cast test only the start point, returning a collider that
        // overlaps it.
        RaycastHit2D rayInfo = Physics2D.Raycast(rayOrigin, Vector2.zero);
        if (rayInfo.collider != null)
        {
            return (rayInfo.transform.name);
        }
        return string.Empty;
    }
}
