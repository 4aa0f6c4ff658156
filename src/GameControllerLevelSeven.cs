/*
 * Runs one round of a two-panel hidden-object game for world 2, levels 2 and 3, chosen from
 * GeneralSettings.world2CurrentLevel and world2GameNumberInLevel. Awake resets score, combo, hint
 * and wrong-answer state, activates the matching game object and schedules StartGame. StartGame
 * raises the shared Variables.startGame flag, which Update and both timer coroutines poll; level 2
 * counts play time up and level 3 counts down from 30 seconds. A found item passes through
 * ChangeObjectInList, SetAndRemoveText and EnableCollider, which refill the item labels from
 * hiddenObjectsDictionary and shrink it by one entry. Pause, coin-shortage and penalty paths hide
 * the game, stop the coroutines and clear combo and hints; the resume paths reactivate the game
 * and restart the level's timer.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Per-scene MonoBehaviour. Much of the round state it changes lives in the static Variables and
/// GeneralSettings members and in the grouped objects below, so a new round has to reset those as
/// well, which Awake and StartGame do.
/// </summary>
public class GameControllerLevelSeven : MonoBehaviour
{

    /// <summary>
    /// Inspector-assigned groups of scene references. Awake reads and writes members of items,
    /// bingos, hints, menus and games before the first frame, so these must be set before the scene
    /// loads.
    /// </summary>
    public ScriptsL7 scripts;
    public ItemsL7 items;
    public CombosL7 combos;
    public GamesL7 games;
    public MenusL7 menus;
    public HintL7 hints;
    public BingoL7 bingos;

    /// <summary>
    /// Receives the four menus in disabledObjects during Awake; every menu switch in this class
    /// goes through its ShowMenu.
    /// </summary>
    public MenuManager menuManager;

    //PLAY TIME
    private int playTime;
    /// <summary>
    /// Shared by Playtimer and CountdownTimer. CountdownTimer's expired branch prints whatever
    /// minutes value its last tick left behind.
    /// </summary>
    private int minutes;
    private int seconds;
    /// <summary>
    /// Shows mm:ss, counting up on level 2 and down on level 3.
    /// </summary>
    public Text timeText;

    //HIDDEN OBJECTS
    public Text scoreText;
    private GameObject item1, item2, item3, item4;
    private Text item1text, item2text, item3text, item4text;
    /// <summary>
    /// Running score. AddScore adds to it using the active combo multiplier and copies the total
    /// into GeneralSettings.world2PointsSum.
    /// </summary>
    [HideInInspector]
    public int pointsSum = 0;
    /// <summary>
    /// Pairs found so far, including pairs revealed by a hint. FillCombo advances the combo only
    /// when this is above zero, and HintTheObject shows it as found / numberOfObjects.
    /// </summary>
    [HideInInspector]
    public int numberOfHiddenObjects = 0;
    /// <summary>
    /// Item names not yet placed in a label, read in enumeration order: SetAndRemoveText shows the
    /// first value and EnableCollider then removes the first key. This class never creates it, so
    /// it must be assigned before either of them runs, because both read Count.
    /// </summary>
    [HideInInspector]
    public Dictionary<string, string> hiddenObjectsDictionary;


    //GAMEPLAY INIT CONTROLLERS
    [HideInInspector]
    public float startGameTime = 0f;

    //WRONG ANSWER
    [HideInInspector]
    public float timerForWrongAnswers = 0f;
    /// <summary>
    /// Set by WrongAnswer and held for two seconds; Update counts timerForWrongAnswers down and
    /// clears this flag at zero.
    /// </summary>
    private bool isWrongAnswer = false;
    /// <summary>
    /// Mistakes since the last reset. PauseGameOnFiveWrongAnswers opens the penalty menu once this
    /// reaches five.
    /// </summary>
    [HideInInspector]
    public int numberOfWrongAnswers = 0;

    //TIMER
    private int timeInt = 30;
    /// <summary>
    /// Seconds left on the level-3 countdown. Awake sets it to 30, and CountdownTimer lowers it by
    /// one per second until it reaches zero.
    /// </summary>
    public int TimeInt
    {
        set { timeInt = value; }
        get { return timeInt; }
    }

    //CAMERA - POSITION raycast for 2d
    public Camera cameraLeft, cameraRight;

    //CANVASES
    public GameObject canvasLeft, canvasRight;

    //CHECKER HINT IMAGE
    public GameObject checker;

    //NUMBER OF ALL OBJECTS
    public int numberOfObjects;

    //FONTS
    public Font[] normalFonts;
    /// <summary>
    /// Parallel to normalFonts: ChangeFontForThai swaps index i of one array for index i of the
    /// other. Both arrays are indexed up to 5, so each needs at least six entries in matching
    /// order.
    /// </summary>
    public Font[] thaiFonts;
    /// <summary>
    /// Records which font set is in use, so ChangeFontForThai converts at most once in each
    /// direction.
    /// </summary>
    public bool usingThaiFont = false;

    //HIDDEN OBJECTS
    public GameObject[] hiddenObjectsInThisGame;

    /// <summary>
    /// The steps run in this order: save the level, swap fonts, reset state, hide menus, activate
    /// the chosen game, then delay StartGame by startGameTime so play begins 1.25 seconds after
    /// load.
    /// </summary>
    void Awake()
    {
        // Stores the current level in PlayerPrefs, and Save writes it out at once.
        PlayerPrefs.SetInt("world2Level", GeneralSettings.world2CurrentLevel);
        PlayerPrefs.Save();
        print("game in level " + GeneralSettings.world2CurrentLevel + ": " + GeneralSettings.world2GameNumberInLevel[GeneralSettings.world2CurrentLevel]);

        ChangeFontForThai();

        // Only on the first game of a level, and only if an object tagged AssetBundleManager is in
        // the scene, a scene download is requested. Without that object the step is skipped.
        if (GeneralSettings.world2GameNumberInLevel[GeneralSettings.world2CurrentLevel] == 1)
        {
            if (GameObject.FindGameObjectWithTag("AssetBundleManager") != null)
            {
                GameObject.FindGameObjectWithTag("AssetBundleManager")
                    .GetComponent<AssetBundleManager>().StartDownloadScene("8");
            }
        }

        startGameTime = 1.25f;

        numberOfHiddenObjects = pointsSum = 0;

        // All four item labels start empty. ChangeObjectInList later matches a found item's name
        // against these label texts.
        items.item1text.text = items.item2text.text = items.item3text.text = items.item4text.text = string.Empty;

        timerForWrongAnswers = 0;
        numberOfWrongAnswers = 0;

        // State paths are hashed once here so the animators can be driven by int ids later.
        bingos.bingoStateHash = Animator.StringToHash("Base Layer.Bingo2Animation");

        timeInt = 30;

        // Hint timing defaults: a shown hint lasts 1.5 seconds, and the hint button nudges the
        // player after 10 idle seconds. DisableHint and DisableHintAfterSeconds restore these same
        // values.
        hints.hintDisableTime = 1.5f;
        hints.hintInactivityTime = 10f;

        hints.lostCoinsState = Animator.StringToHash("Base Layer.LoseCoins");
        hints.buyCoinsState = Animator.StringToHash("Base Layer.BuyHints");

        // The same four menus are registered and then hidden, so only StartGame brings up the
        // gameplay menu.
        menuManager.disabledObjects = new GameObject[4];
        menuManager.disabledObjects[0] = menus.pauseMenu;
        menuManager.disabledObjects[1] = menus.highScoreMenu;
        menuManager.disabledObjects[2] = menus.penaltyPauseMenu;
        menuManager.disabledObjects[3] = menus.gamePlayMenu;

        menuManager.DisableObject(menus.pauseMenu);
        menuManager.DisableObject(menus.highScoreMenu);
        menuManager.DisableObject(menus.penaltyPauseMenu);
        menuManager.DisableObject(menus.gamePlayMenu);

        // Activates only the game object for the current level and game number and sets
        // numberOfObjects to its item total. For example, level 2 game 4 activates game4 with 6
        // objects. Any other level or game number activates nothing and leaves numberOfObjects at
        // its Inspector value.
        if (GeneralSettings.world2CurrentLevel == 2)
        {
            switch (GeneralSettings.world2GameNumberInLevel[2])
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
        else if (GeneralSettings.world2CurrentLevel == 3)
        {
            int gameNumber = GeneralSettings.world2GameNumberInLevel[3];
            switch (gameNumber)
            {
                case 1:
                    // The activeSelf check skips SetActive when gameTA is already on in the scene.
                    if (!games.gameTA.activeSelf)
                    {
                        games.gameTA.SetActive(true);
                    }
                    numberOfObjects = 7;
                    break;
            }
        }

        // Invoke calls StartGame by name after 1.25 seconds, so renaming StartGame breaks the
        // start without a compile error.
        Invoke("StartGame", startGameTime);
        // Enables the hint button right away when a hint is already affordable; otherwise the
        // button keeps its authored state.
        CheckCoinsForHint();

        SoundManager.Instance.BackgroundMenuMusicStop();
        SoundManager.Instance.BackgroundMusicPlay();
    }

    /// <summary>
    /// Re-fonts every Text Unity knows of, inactive ones included, whenever the saved language and
    /// usingThaiFont disagree. Calling it again with unchanged settings does nothing.
    /// </summary>
    public void ChangeFontForThai()
    {
        // Switching to Thai: each Text whose font matches normalFonts[i] gets thaiFonts[i], and
        // its string is reshaped by ThaiFontAdjuster.Adjust.
        if (PlayerPrefs.GetString("choosenLanguage") == "_th" && !usingThaiFont)
        {
            usingThaiFont = true;

            Text[] txts = Resources.FindObjectsOfTypeAll<Text>();

            for (int i = 0; i < txts.Length; i++)
            {
                if (txts[i].font == normalFonts[0])
                {
                    txts[i].font = thaiFonts[0];
                }
                else if (txts[i].font == normalFonts[1])
                {
                    txts[i].font = thaiFonts[1];
                }
                else if (txts[i].font == normalFonts[2])
                {
                    txts[i].font = thaiFonts[2];
                }
                else if (txts[i].font == normalFonts[3])
                {
                    txts[i].font = thaiFonts[3];
                }
                else if (txts[i].font == normalFonts[4])
                {
                    txts[i].font = thaiFonts[4];
                }
                else if (txts[i].font == normalFonts[5])
                {
                    txts[i].font = thaiFonts[5];
                }
                else
                {
                    // Texts using any font outside normalFonts get thaiFonts[4].
                    txts[i].font = thaiFonts[4];
                }
                // Text content is rewritten only here. The branch that switches back changes fonts
                // and leaves the text as it is.
                txts[i].text = ThaiFontAdjuster.Adjust(txts[i].text);
            }
        }
        // Switching back mirrors the mapping above: thaiFonts[i] returns to normalFonts[i], and
        // any other font becomes normalFonts[4].
        if (PlayerPrefs.GetString("choosenLanguage") != "_th" && usingThaiFont)
        {
            usingThaiFont = false;

            Text[] txts = Resources.FindObjectsOfTypeAll<Text>();

            for (int i = 0; i < txts.Length; i++)
            {
                if (txts[i].font == thaiFonts[0])
                {
                    txts[i].font = normalFonts[0];
                }
                else if (txts[i].font == thaiFonts[1])
                {
                    txts[i].font = normalFonts[1];
                }
                else if (txts[i].font == thaiFonts[2])
                {
                    txts[i].font = normalFonts[2];
                }
                else if (txts[i].font == thaiFonts[3])
                {
                    txts[i].font = normalFonts[3];
                }
                else if (txts[i].font == thaiFonts[4])
                {
                    txts[i].font = normalFonts[4];
                }
                else if (txts[i].font == thaiFonts[5])
                {
                    txts[i].font = normalFonts[5];
                }
                else
                {
                    txts[i].font = normalFonts[4];
                }
            }
        }
    }

    /// <summary>
    /// Runs once, through Invoke from Awake. It shows the gameplay menu, raises Variables.startGame
    /// so Update and the timers run, clears the combo and launches the level's timer.
    /// </summary>
    void StartGame()
    {
        menuManager.ShowMenu(menus.gamePlayMenu);

        Variables.startGame = true;

        //reset start game combo
        combos.comboFull.fillAmount = 0f;
        combos.combo2x = false;
        combos.combo3x = false;
        combos.combo4x = false;
        combos.combo5x = false;
        combos.combo6x = false;

        //set playtimer
        playTime = seconds = minutes = 0;
        // Level 2 counts elapsed time up, and level 3 shows 00:30 and counts down from timeInt.
        // Any other level starts no timer.
        if (GeneralSettings.world2CurrentLevel == 2)
        {
            StartCoroutine(Playtimer());
        }
        else if (GeneralSettings.world2CurrentLevel == 3)
        {
            // Written before the coroutine's first one-second wait, so 00:30 shows at once;
            // minutes is zero here.
            timeText.text = string.Format("{0:00}:{1:00}", minutes, 30);
            StartCoroutine(CountdownTimer());
        }
    }

    /// <summary>
    /// All per-frame work is gated by Variables.startGame, so a pause stops the hint timers and the
    /// wrong-answer cooldown without disabling this component.
    /// </summary>
    void Update()
    {
        if (Variables.startGame)
        {
            HintBtnInactivity();
            DisableHintAfterSeconds();

            // Cooldown started by WrongAnswer. After 2 seconds, about 120 frames at 60 fps, the
            // flag clears.
            if (isWrongAnswer)
            {
                timerForWrongAnswers -= Time.deltaTime;
                if (timerForWrongAnswers <= 0f)
                {
                    isWrongAnswer = false;
                }
            }
        }
    }

    /// <summary>
    /// Counts elapsed play time while Variables.startGame stays true. It exits at the first tick
    /// after the flag drops, and the pause paths also end it with StopAllCoroutines. The resume
    /// paths start a new instance, and playTime carries on from its stored value.
    /// </summary>
    IEnumerator Playtimer()
    {
        while (Variables.startGame)
        {
            yield return new WaitForSeconds(1);

            playTime++;
            // Example: playTime 75 gives seconds 15 and minutes 1, shown as 01:15. Because of %
            // 60, minutes wraps back to 00 after an hour.
            seconds = (playTime % 60);
            minutes = (playTime / 60) % 60;

            timeText.text = string.Format("{0:00}:{1:00}", minutes, seconds);
        }
    }

    /// <summary>
    /// Counts timeInt down once per second while Variables.startGame is true. At zero it keeps
    /// looping, writing 00:00 and playing the end-of-clock sounds every second until the flag drops
    /// or the coroutine is stopped.
    /// </summary>
    IEnumerator CountdownTimer()
    {
        while (Variables.startGame)
        {
            yield return new WaitForSeconds(1);
            if (timeInt > 0)
            {
                // The tick sound plays for timeInt 5 down to 1 before the decrement, while the
                // display steps from 00:05 to 00:00.
                if (timeInt <= 5 && timeInt > 0)
                {
                    SoundManager.Instance.ClockPlay();
                }
                timeInt--;
                // Example: timeInt 65 after the decrement shows 01:05. With the default of 30, the
                // display runs from 00:29 down to 00:00.
                seconds = (timeInt % 60);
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
    /// Idle nudge for the hint button, run each frame. While no hint is showing and coins cover a
    /// hint, hintInactivityTime counts down from 10. Once it drops below zero, the button animation
    /// and sound play and the timer restarts at 10. While a hint is on or coins are short, the
    /// timer stays at 10.
    /// </summary>
    private void HintBtnInactivity()
    {
        if (hints.hintInactivityTime >= 0f && !hints.hintOn && GeneralSettings.coins >= GeneralSettings.coinsForHint)
        {
            hints.hintInactivityTime -= Time.deltaTime;
        }
        else if (!hints.hintOn && GeneralSettings.coins >= GeneralSettings.coinsForHint)
        {
            hints.buttonHintAnimHolder.animation.Play();
            SoundManager.Instance.SoundHintInactivity();
            hints.hintInactivityTime = 10f;
        }
        else if (hints.hintOn || GeneralSettings.coins < GeneralSettings.coinsForHint)
        {
            hints.hintInactivityTime = 10f;
        }
    }

    /// <summary>
    /// While a hint is showing, counts hintDisableTime down from 1.5 seconds. At zero it clears
    /// hintOn, hides every Hint-tagged object, restores both timers and re-enables the hint button
    /// if coins allow.
    /// </summary>
    private void DisableHintAfterSeconds()
    {
        if (hints.hintOn)
        {
            hints.hintDisableTime -= Time.deltaTime;
            if (hints.hintDisableTime <= 0f)
            {
                // Toggling has the same effect as setting false here, because this branch runs
                // only while hintOn is true.
                hints.hintOn = !hints.hintOn;
                // The markers made by HintTheObject are found by the Hint tag, so the checker
                // prefab must carry that tag to be hidden here.
                GameObject[] hintObjects = GameObject.FindGameObjectsWithTag("Hint");
                for (int i = 0; i < hintObjects.Length; i++)
                {
                    hintObjects[i].SetActive(false);
                }
                this.hints.hintInactivityTime = 10f;
                this.hints.hintDisableTime = 1.5f;
                CheckCoinsForHint();
            }
        }
    }

    //PAUSE
    public IEnumerator WaitForAnimation(Animator animator)
    {
        // Waits at least one frame, then keeps waiting until the first animator layer's current
        // state reaches normalizedTime 1, meaning the menu animation has played through once.
        // After that it hides the current game, stops the coroutines on this component, which ends
        // the level timer, clears combo and hint and switches to menu music.
        do
        {
            yield return null;
        } while (animator.GetCurrentAnimatorStateInfo(0).normalizedTime < 1.0f);

        // Hides only the game object that Awake activated for this level and game number.
        if (GeneralSettings.world2CurrentLevel == 2)
        {
            switch (GeneralSettings.world2GameNumberInLevel[2])
            {
                case 1:
                    if (games.game1.activeSelf) { games.game1.SetActive(false); }
                    break;
                case 2:
                    if (games.game2.activeSelf) { games.game2.SetActive(false); }
                    break;
                case 3:
                    if (games.game3.activeSelf) { games.game3.SetActive(false); }
                    break;
                case 4:
                    if (games.game4.activeSelf) { games.game4.SetActive(false); }
                    break;
                case 5:
                    if (games.game5.activeSelf) { games.game5.SetActive(false); }
                    break;
                case 6:
                    if (games.game6.activeSelf) { games.game6.SetActive(false); }
                    break;
            }
        }
        else if (GeneralSettings.world2CurrentLevel == 3)
        {
            int gameNumber = GeneralSettings.world2GameNumberInLevel[3];
            switch (gameNumber)
            {
                case 1:
                    if (games.gameTA.activeSelf) { games.gameTA.SetActive(false); }
                    break;
            }
        }
        StopAllCoroutines();
        ResetCombo();
        DisableHint();

        SoundManager.Instance.BackgroundMusicStop();
        SoundManager.Instance.BackgroundMenuMusicPlay();
        SoundManager.Instance.SoundClickPlay();
    }

    /// <summary>
    /// Shows the pause menu and drops Variables.startGame at once, which halts Update's work.
    /// Hiding the game and stopping the timer wait in WaitForAnimation until the menu animation
    /// finishes.
    /// </summary>
    public void PauseGame()
    {
        menuManager.ShowMenu(menus.pauseMenu);
        Variables.startGame = false;
        Variables.pauseOn = true;

        // The pause menu object needs an Animator, because its first layer's progress decides when
        // the game is hidden.
        StartCoroutine(WaitForAnimation(menus.pauseMenu.GetComponent<Animator>()));
    }

    /// <summary>
    /// Mirror of the pause path: raises the flags, reactivates the current game, starts a fresh
    /// timer coroutine and returns to gameplay music and menu. The countdown resumes from the
    /// stored timeInt and the play timer from playTime.
    /// </summary>
    public void ResumeGame()
    {
        Variables.startGame = true;
        Variables.pauseOn = false;

        if (GeneralSettings.world2CurrentLevel == 2)
        {
            switch (GeneralSettings.world2GameNumberInLevel[2])
            {
                case 1:
                    if (!games.game1.activeSelf) { games.game1.SetActive(true); }
                    break;
                case 2:
                    if (!games.game2.activeSelf) { games.game2.SetActive(true); }
                    break;
                case 3:
                    if (!games.game3.activeSelf) { games.game3.SetActive(true); }
                    break;
                case 4:
                    if (!games.game4.activeSelf) { games.game4.SetActive(true); }
                    break;
                case 5:
                    if (!games.game5.activeSelf) { games.game5.SetActive(true); }
                    break;
                case 6:
                    if (!games.game6.activeSelf) { games.game6.SetActive(true); }
                    break;
            }
            StartCoroutine(Playtimer());
        }
        else if (GeneralSettings.world2CurrentLevel == 3)
        {
            int gameNumber = GeneralSettings.world2GameNumberInLevel[3];
            switch (gameNumber)
            {
                case 1:
                    if (!games.gameTA.activeSelf) { games.gameTA.SetActive(true); }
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
    /// Called with a found item's name; key is not read here. The first of the four labels whose
    /// text equals value is refilled or cleared. If no label matches, nothing changes, including
    /// hiddenObjectsDictionary.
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
    /// Refills a label after its item was found. If names remain, it shows the first remaining
    /// value with ItemsAnimation; otherwise it empties the label and plays ItemsDisapearAnimation.
    /// The value shown is the entry that EnableCollider then removes, so the dictionary keeps only
    /// names not yet placed in a label.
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
        // An empty name matches no case in EnableCollider, so this call only removes the first
        // dictionary entry.
        EnableCollider(string.Empty);
    }

    /// <summary>
    /// When names remain, turns on the 2D colliders of the named item's left and right copies, then
    /// removes the dictionary's first key whatever item was given. An unknown or empty name skips
    /// the colliders but still removes one entry; an empty dictionary does nothing. GameObject.Find
    /// returns only active objects, so both copies must be active.
    /// </summary>
    public void EnableCollider(string item)
    {
        if (hiddenObjectsDictionary.Count > 0)
        {
            switch (item)
            {
                // Each case maps one display name to a numbered object pair. A new item needs a
                // case with the exact name string plus matching Object_N_Left and Object_N_Right
                // objects in the scene.
                case "Lizard":
                    GameObject.Find("Object_1_Left").collider2D.enabled = true;
                    GameObject.Find("Object_1_Right").collider2D.enabled = true;
                    break;
                case "Golden Frame":
                    GameObject.Find("Object_2_Left").collider2D.enabled = true;
                    GameObject.Find("Object_2_Right").collider2D.enabled = true;
                    break;
                case "Tin Bucket":
                    GameObject.Find("Object_3_Left").collider2D.enabled = true;
                    GameObject.Find("Object_3_Right").collider2D.enabled = true;
                    break;
                case "Boomerang":
                    GameObject.Find("Object_4_Left").collider2D.enabled = true;
                    GameObject.Find("Object_4_Right").collider2D.enabled = true;
                    break;
                case "Fountain":
                    GameObject.Find("Object_5_Left").collider2D.enabled = true;
                    GameObject.Find("Object_5_Right").collider2D.enabled = true;
                    break;
                case "Bonsai":
                    GameObject.Find("Object_6_Left").collider2D.enabled = true;
                    GameObject.Find("Object_6_Right").collider2D.enabled = true;
                    break;
                case "Coat Hanger":
                    GameObject.Find("Object_7_Left").collider2D.enabled = true;
                    GameObject.Find("Object_7_Right").collider2D.enabled = true;
                    break;
                case "Parking Meter":
                    GameObject.Find("Object_8_Left").collider2D.enabled = true;
                    GameObject.Find("Object_8_Right").collider2D.enabled = true;
                    break;
                case "Dumbbells":
                    GameObject.Find("Object_9_Left").collider2D.enabled = true;
                    GameObject.Find("Object_9_Right").collider2D.enabled = true;
                    break;
                case "Microscope":
                    GameObject.Find("Object_10_Left").collider2D.enabled = true;
                    GameObject.Find("Object_10_Right").collider2D.enabled = true;
                    break;
                case "Paper Bag":
                    GameObject.Find("Object_11_Left").collider2D.enabled = true;
                    GameObject.Find("Object_11_Right").collider2D.enabled = true;
                    break;
                case "Wooden Plane":
                    GameObject.Find("Object_12_Left").collider2D.enabled = true;
                    GameObject.Find("Object_12_Right").collider2D.enabled = true;
                    break;
                case "Solar Panel":
                    GameObject.Find("Object_13_Left").collider2D.enabled = true;
                    GameObject.Find("Object_13_Right").collider2D.enabled = true;
                    break;
                case "Tire":
                    GameObject.Find("Object_14_Left").collider2D.enabled = true;
                    GameObject.Find("Object_14_Right").collider2D.enabled = true;
                    break;
                case "Stuffed Giraffe":
                    GameObject.Find("Object_15_Left").collider2D.enabled = true;
                    GameObject.Find("Object_15_Right").collider2D.enabled = true;
                    break;
                case "Cat Statue":
                    GameObject.Find("Object_16_Left").collider2D.enabled = true;
                    GameObject.Find("Object_16_Right").collider2D.enabled = true;
                    break;
                case "Signal Light":
                    GameObject.Find("Object_17_Left").collider2D.enabled = true;
                    GameObject.Find("Object_17_Right").collider2D.enabled = true;
                    break;
                case "Swan":
                    GameObject.Find("Object_18_Left").collider2D.enabled = true;
                    GameObject.Find("Object_18_Right").collider2D.enabled = true;
                    break;
                case "Boot":
                    GameObject.Find("Object_19_Left").collider2D.enabled = true;
                    GameObject.Find("Object_19_Right").collider2D.enabled = true;
                    break;
                case "Tennis Racket":
                    GameObject.Find("Object_20_Left").collider2D.enabled = true;
                    GameObject.Find("Object_20_Right").collider2D.enabled = true;
                    break;
                case "No Parking Sign":
                    GameObject.Find("Object_21_Left").collider2D.enabled = true;
                    GameObject.Find("Object_21_Right").collider2D.enabled = true;
                    break;
                case "Old Camera":
                    GameObject.Find("Object_22_Left").collider2D.enabled = true;
                    GameObject.Find("Object_22_Right").collider2D.enabled = true;
                    break;
                case "Radio":
                    GameObject.Find("Object_23_Left").collider2D.enabled = true;
                    GameObject.Find("Object_23_Right").collider2D.enabled = true;
                    break;
                case "Umbrella":
                    GameObject.Find("Object_24_Left").collider2D.enabled = true;
                    GameObject.Find("Object_24_Right").collider2D.enabled = true;
                    break;
                case "Basket":
                    GameObject.Find("Object_25_Left").collider2D.enabled = true;
                    GameObject.Find("Object_25_Right").collider2D.enabled = true;
                    break;
                case "Blue Bird":
                    GameObject.Find("Object_26_Left").collider2D.enabled = true;
                    GameObject.Find("Object_26_Right").collider2D.enabled = true;
                    break;
                case "Pink Flower":
                    GameObject.Find("Object_27_Left").collider2D.enabled = true;
                    GameObject.Find("Object_27_Right").collider2D.enabled = true;
                    break;
                case "Pig Pin":
                    GameObject.Find("Object_28_Left").collider2D.enabled = true;
                    GameObject.Find("Object_28_Right").collider2D.enabled = true;
                    break;
                case "Hockey Stick":
                    GameObject.Find("Object_29_Left").collider2D.enabled = true;
                    GameObject.Find("Object_29_Right").collider2D.enabled = true;
                    break;
                case "Hip Flask":
                    GameObject.Find("Object_30_Left").collider2D.enabled = true;
                    GameObject.Find("Object_30_Right").collider2D.enabled = true;
                    break;
                case "Red Vase":
                    GameObject.Find("Object_31_Left").collider2D.enabled = true;
                    GameObject.Find("Object_31_Right").collider2D.enabled = true;
                    break;
                case "Credit Card":
                    GameObject.Find("Object_32_Left").collider2D.enabled = true;
                    GameObject.Find("Object_32_Right").collider2D.enabled = true;
                    break;
                case "Katana":
                    GameObject.Find("Object_33_Left").collider2D.enabled = true;
                    GameObject.Find("Object_33_Right").collider2D.enabled = true;
                    break;
                case "CD":
                    GameObject.Find("Object_34_Left").collider2D.enabled = true;
                    GameObject.Find("Object_34_Right").collider2D.enabled = true;
                    break;
                case "Handbag":
                    GameObject.Find("Object_35_Left").collider2D.enabled = true;
                    GameObject.Find("Object_35_Right").collider2D.enabled = true;
                    break;
                case "Beach Ball":
                    GameObject.Find("Object_36_Left").collider2D.enabled = true;
                    GameObject.Find("Object_36_Right").collider2D.enabled = true;
                    break;
                case "Apple":
                    GameObject.Find("Object_37_Left").collider2D.enabled = true;
                    GameObject.Find("Object_37_Right").collider2D.enabled = true;
                    break;
                case "Pumpkin":
                    GameObject.Find("Object_38_Left").collider2D.enabled = true;
                    GameObject.Find("Object_38_Right").collider2D.enabled = true;
                    break;
                case "Cymbals":
                    GameObject.Find("Object_39_Left").collider2D.enabled = true;
                    GameObject.Find("Object_39_Right").collider2D.enabled = true;
                    break;
                case "Puma Statue":
                    GameObject.Find("Object_40_Left").collider2D.enabled = true;
                    GameObject.Find("Object_40_Right").collider2D.enabled = true;
                    break;
                case "Hanger":
                    GameObject.Find("Object_41_Left").collider2D.enabled = true;
                    GameObject.Find("Object_41_Right").collider2D.enabled = true;
                    break;
                case "Grandfather's Cap":
                    GameObject.Find("Object_42_Left").collider2D.enabled = true;
                    GameObject.Find("Object_42_Right").collider2D.enabled = true;
                    break;
                case "Metal Canister":
                    GameObject.Find("Object_43_Left").collider2D.enabled = true;
                    GameObject.Find("Object_43_Right").collider2D.enabled = true;
                    break;
                case "Marble Cup":
                    GameObject.Find("Object_44_Left").collider2D.enabled = true;
                    GameObject.Find("Object_44_Right").collider2D.enabled = true;
                    break;
            }
            // Removes the first enumerated entry, not the entry for item.
            hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key);
        }
    }

    /// <summary>
    /// Adds pointsPerObject times the active multiplier, or times 1 when no combo flag is set.
    /// Flags are checked from 2x upward and only the first true one counts. Example: 10 points with
    /// combo4x adds 40.
    /// </summary>
    public void AddScore(int pointsPerObject)
    {
        if (combos.combo2x)
        {
            pointsSum += (2 * pointsPerObject);
        }
        else if (combos.combo3x)
        {
            pointsSum += (3 * pointsPerObject);
        }
        else if (combos.combo4x)
        {
            pointsSum += (4 * pointsPerObject);
        }
        else if (combos.combo5x)
        {
            pointsSum += (5 * pointsPerObject);
        }
        else if (combos.combo6x)
        {
            pointsSum += (6 * pointsPerObject);
        }
        else
        {
            pointsSum += (1 * pointsPerObject);
        }

        GeneralSettings.world2PointsSum = pointsSum;
    }

    /// <summary>
    /// Moves the combo up one level per correct find once numberOfHiddenObjects is above zero. An
    /// empty bar starts 2x, and each further find while the bar is partly drained refills it and
    /// moves up one level, stopping at 6x. While fillAmount is exactly 1 with a multiplier set, no
    /// branch matches and the level stays.
    /// </summary>
    public void FillCombo()
    {
        if (numberOfHiddenObjects > 0)
        {
            if (combos.comboFull.fillAmount == 0f)
            {
                combos.comboFull.fillAmount = 1f;
                combos.combo2x = true;
            }
            else if (combos.comboFull.fillAmount < 1f && combos.combo2x)
            {
                combos.comboFull.fillAmount = 1f;
                combos.combo2x = false;
                combos.combo3x = true;
            }
            else if (combos.comboFull.fillAmount < 1f && combos.combo3x)
            {
                combos.comboFull.fillAmount = 1f;
                combos.combo2x = combos.combo3x = false;
                combos.combo4x = true;
            }
            else if (combos.comboFull.fillAmount < 1f && combos.combo4x)
            {
                combos.comboFull.fillAmount = 1f;
                combos.combo2x = combos.combo3x = combos.combo4x = false;
                combos.combo5x = true;
            }
            else if (combos.comboFull.fillAmount < 1f && combos.combo5x)
            {
                combos.comboFull.fillAmount = 1f;
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
                combos.combo6x = true;
            }
            else if (combos.comboFull.fillAmount < 1f && combos.combo6x)
            {
                // At 6x the bar is refilled and the level stays 6x.
                combos.comboFull.fillAmount = 1f;
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
                combos.combo6x = true;
            }
        }

        // The sound and the idle-hint reset happen on every call, even when the combo did not
        // change.
        SoundManager.Instance.SoundCorrectPlay();
        hints.hintInactivityTime = 10f;
    }

    /// <summary>
    /// Drains the combo bar by a third per second, so a full bar empties in 3 seconds, and at empty
    /// every multiplier clears. At 60 fps each call removes about 0.0056, so it must run once per
    /// frame to keep that rate. Image.fillAmount clamps to 0..1, so the bar lands exactly on 0,
    /// which FillCombo needs to restart at 2x.
    /// </summary>
    public void ComboByTime()
    {
        if (combos.combo2x)
        {
            combos.comboFull.fillAmount -= ((1f / 3f) * Time.deltaTime);
            if (combos.comboFull.fillAmount <= 0f)
            {
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
            }
        }
        else if (combos.combo3x)
        {
            // Each branch clears the flags below its own, so only one multiplier stays set.
            combos.combo2x = false;
            combos.comboFull.fillAmount -= ((1f / 3f) * Time.deltaTime);
            if (combos.comboFull.fillAmount <= 0f)
            {
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
            }
        }
        else if (combos.combo4x)
        {
            combos.combo2x = combos.combo3x = false;
            combos.comboFull.fillAmount -= ((1f / 3f) * Time.deltaTime);
            if (combos.comboFull.fillAmount <= 0f)
            {
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
            }
        }
        else if (combos.combo5x)
        {
            combos.combo2x = combos.combo3x = combos.combo4x = false;
            combos.comboFull.fillAmount -= ((1f / 3f) * Time.deltaTime);
            if (combos.comboFull.fillAmount <= 0f)
            {
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
            }
        }
        else if (combos.combo6x)
        {
            combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
            combos.comboFull.fillAmount -= ((1f / 3f) * Time.deltaTime);
            if (combos.comboFull.fillAmount <= 0f)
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
    /// Handles a miss on one panel: starts the 2-second cooldown, counts the mistake and drops a
    /// pooled marker at the tap point on that panel's canvas. It then plays the wrong sound and
    /// clears combo and hint. If the pool returns null, the method returns early and the sound,
    /// combo reset and hint reset are skipped.
    /// </summary>
    public void WrongAnswer(bool onLeftCanvas)
    {
        isWrongAnswer = true;
        timerForWrongAnswers = 2f;
        if (timerForWrongAnswers >= 0f)
        {
            numberOfWrongAnswers++;
        }
        if (onLeftCanvas)
        {
            // The tap is projected through that panel's camera. The marker takes the ray origin's
            // x and y, with z fixed at 20.
            Ray ray = cameraLeft.ScreenPointToRay(Input.mousePosition);
            Vector3 pos = ray.origin;

            GameObject wrongAnswerObject = WrongAnswerObjectPooler.instance.GetPooledObject();
            if (wrongAnswerObject == null) return;
            wrongAnswerObject.transform.position = new Vector3(pos.x, pos.y, 20f);
            wrongAnswerObject.transform.rotation = transform.rotation;
            wrongAnswerObject.SetActive(true);

            // SetParent keeps the world position set above by default, and sibling index 0 draws
            // the marker behind the canvas's other children.
            wrongAnswerObject.transform.SetParent(canvasLeft.transform);
            wrongAnswerObject.transform.SetSiblingIndex(0);
        }
        else
        {
            Ray ray = cameraRight.ScreenPointToRay(Input.mousePosition);
            Vector3 pos = ray.origin;

            GameObject wrongAnswerObject = WrongAnswerObjectPooler.instance.GetPooledObject();
            if (wrongAnswerObject == null) return;
            wrongAnswerObject.transform.position = new Vector3(pos.x, pos.y, 20f);
            wrongAnswerObject.transform.rotation = transform.rotation;
            wrongAnswerObject.SetActive(true);

            wrongAnswerObject.transform.SetParent(canvasRight.transform);
            wrongAnswerObject.transform.SetSiblingIndex(0);
        }

        SoundManager.Instance.SoundWrongPlay();
        ResetCombo();
        DisableHint();
    }

    /// <summary>
    /// Clears the mistake count and cooldown and hides every object tagged WrongAnswer. It does
    /// nothing when the count is already zero, so markers left after NumberOfWrongAnswersReset stay
    /// visible.
    /// </summary>
    public void ResetWrongAnswers()
    {
        if (numberOfWrongAnswers > 0)
        {
            numberOfWrongAnswers = 0;
            timerForWrongAnswers = 0;
            GameObject[] wrongAnswers = GameObject.FindGameObjectsWithTag("WrongAnswer");
            for (int i = 0; i < wrongAnswers.Length; i++)
            {
                wrongAnswers[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Zeroes only the count; the cooldown, the flag and the markers stay as they are.
    /// </summary>
    public void NumberOfWrongAnswersReset()
    {
        numberOfWrongAnswers = 0;
    }

    /// <summary>
    /// At five or more mistakes, clears the mistake state, runs the normal pause, replaces the
    /// pause menu with the penalty menu and makes the penalty menu's script run Start again. With
    /// RequireReceiver, Unity reports an error if that object has no Start method.
    /// </summary>
    public void PauseGameOnFiveWrongAnswers()
    {
        if (numberOfWrongAnswers >= 5)
        {
            numberOfWrongAnswers = 0;
            timerForWrongAnswers = 0;
            isWrongAnswer = false;

            // PauseGame is reused for its flag changes and the delayed hiding of the game; the
            // pause menu it opens is closed right after.
            PauseGame();
            if (menus.pauseMenu.activeSelf)
            {
                menus.pauseMenu.SetActive(false);
            }
            menuManager.ShowMenu(menus.penaltyPauseMenu);
            scripts.penaltyPauseMenuScript.SendMessage("Start", SendMessageOptions.RequireReceiver);
        }
    }

    /// <summary>
    /// Clears every multiplier and empties the bar, so the next FillCombo starts again at 2x.
    /// </summary>
    public void ResetCombo()
    {
        combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
        combos.comboFull.fillAmount = 0f;
    }

    /// <summary>
    /// Spends coinsForHint coins and reveals one unfound pair when the player can afford it;
    /// otherwise opens the coins menu. Pressing while a hint is showing spends nothing. The combo
    /// is reset on every press.
    /// </summary>
    public void Hint()
    {
        if (!hints.hintOn)
        {
            if (GeneralSettings.coins >= GeneralSettings.coinsForHint)
            {
                // Coins are deducted and saved before the reveal, so they are spent even if
                // HintTheObject finds no pair to mark.
                GeneralSettings.coins -= GeneralSettings.coinsForHint;
                PlayerPrefs.SetInt("coins", GeneralSettings.coins);
                PlayerPrefs.Save();
                // Restarts the lost-coins state from time 0.
                hints.lostCoinsAnimator.Play(hints.lostCoinsState, -1, 0f);
                HintTheObject();
            }
            else
            {
                Debug.LogWarning("coins<: ");
                BuyCoins();
            }
        }

        ResetCombo();
        SoundManager.Instance.SoundClickPlay();
    }

    /// <summary>
    /// Finds the first child under Game_Left/HiddenObjects whose collider is still on and takes its
    /// number from the name; Object_12_Left splits into Object, 12 and Left. It marks that pair
    /// with a checker on each canvas, turns off both colliders and advances the find counter and
    /// score label. Each call marks one pair at most.
    /// </summary>
    private void HintTheObject()
    {
        GameObject hiddenObjects = GameObject.Find("Game_Left/HiddenObjects");
        if (hiddenObjects != null)
        {
            int numOfChild = hiddenObjects.transform.childCount;
            for (int i = 0; i < numOfChild; i++)
            {
                if (hiddenObjects.transform.GetChild(i).collider2D.enabled)
                {
                    GameObject leftObj = hiddenObjects.transform.GetChild(i).gameObject;
                    string[] parts = leftObj.name.Split('_');

                    // The right copy is looked up by the same number, so left and right objects
                    // must share it, and GameObject.Find needs the right copy to be active.
                    GameObject rightObj = GameObject.Find("Object_" + parts[1] + "_Right");
                    GameObject hint = Instantiate(checker) as GameObject;
                    // Passing false keeps the prefab's local values instead of its world
                    // transform, and the scale is then set to 0.8.
                    hint.transform.SetParent(canvasRight.transform, false);
                    hint.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
                    // InverseTransformPoint converts the object's world position into
                    // canvasRight's local space, which becomes the marker's anchored position.
                    hint.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint
                        (rightObj.transform.position);
                    hint.SetActive(true);
                    hint.transform.SetSiblingIndex(0);
                    rightObj.collider2D.enabled = false;

                    hint = Instantiate(checker) as GameObject;
                    hint.transform.SetParent(canvasLeft.transform, false);
                    hint.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
                    hint.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint
                        (leftObj.transform.position);
                    hint.SetActive(true);
                    hint.transform.SetSiblingIndex(0);
                    leftObj.collider2D.enabled = false;
                    // hintOn is set true so DisableHintAfterSeconds counts down for this hint and
                    // no further hint can be bought until it ends.
                    hints.hintOn = true;
                    numberOfHiddenObjects++;
                    // Example: the third reveal with seven objects shows "3 / 7".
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
    /// Ends any hint at once: clears hintOn, restores both timers, hides every Hint-tagged marker
    /// and enables the hint button even when coins are short.
    /// </summary>
    public void DisableHint()
    {
        hints.hintOn = false;
        hints.hintDisableTime = 1.5f;
        hints.hintInactivityTime = 10f;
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
    /// Only ever enables the button; when coins are short it keeps whatever state it had.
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
    /// Opens the video-for-coins menu and pauses without waiting for any animation. Flags drop, the
    /// game is hidden, coroutines stop, combo and hint clear and music switches. A UnityException
    /// thrown along the way is logged, and the steps after it are skipped.
    /// </summary>
    private void BuyCoins()
    {
        try
        {
            menuManager.ShowMenu(menus.videoForCoinsMenu);

            Variables.startGame = false;
            Variables.pauseOn = true;

            if (GeneralSettings.world2CurrentLevel == 2)
            {
                switch (GeneralSettings.world2GameNumberInLevel[2])
                {
                    case 1:
                        if (games.game1.activeSelf) { games.game1.SetActive(false); }
                        break;
                    case 2:
                        if (games.game2.activeSelf) { games.game2.SetActive(false); }
                        break;
                    case 3:
                        if (games.game3.activeSelf) { games.game3.SetActive(false); }
                        break;
                    case 4:
                        if (games.game4.activeSelf) { games.game4.SetActive(false); }
                        break;
                    case 5:
                        if (games.game5.activeSelf) { games.game5.SetActive(false); }
                        break;
                    case 6:
                        if (games.game6.activeSelf) { games.game6.SetActive(false); }
                        break;
                }
            }
            else if (GeneralSettings.world2CurrentLevel == 3)
            {
                int gameNumber = GeneralSettings.world2GameNumberInLevel[3];
                switch (gameNumber)
                {
                    case 1:
                        if (games.gameTA.activeSelf) { games.gameTA.SetActive(false); }
                        break;
                }
            }

            StopAllCoroutines();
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
    /// Requests the coins video through BannerAndInterstital, then resumes the round in the same
    /// call as ResumeGame does, restarting the level's timer. Nothing here waits for the video to
    /// finish.
    /// </summary>
    public void VideoForCoinsYes()
    {
        BannerAndInterstital.Instance.WatcUnityAdsVideoForCoins();

        Variables.startGame = true;
        Variables.pauseOn = false;

        if (GeneralSettings.world2CurrentLevel == 2)
        {
            switch (GeneralSettings.world2GameNumberInLevel[2])
            {
                case 1:
                    if (!games.game1.activeSelf) { games.game1.SetActive(true); }
                    break;
                case 2:
                    if (!games.game2.activeSelf) { games.game2.SetActive(true); }
                    break;
                case 3:
                    if (!games.game3.activeSelf) { games.game3.SetActive(true); }
                    break;
                case 4:
                    if (!games.game4.activeSelf) { games.game4.SetActive(true); }
                    break;
                case 5:
                    if (!games.game5.activeSelf) { games.game5.SetActive(true); }
                    break;
                case 6:
                    if (!games.game6.activeSelf) { games.game6.SetActive(true); }
                    break;
            }
            StartCoroutine(Playtimer());
        }
        else if (GeneralSettings.world2CurrentLevel == 3)
        {
            int gameNumber = GeneralSettings.world2GameNumberInLevel[3];
            switch (gameNumber)
            {
                case 1:
                    if (!games.gameTA.activeSelf) { games.gameTA.SetActive(true); }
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
    /// Declines the offer and resumes the round the same way, without requesting a video.
    /// </summary>
    public void VideoForCoinsNo()
    {
        Variables.startGame = true;
        Variables.pauseOn = false;

        if (GeneralSettings.world2CurrentLevel == 2)
        {
            switch (GeneralSettings.world2GameNumberInLevel[2])
            {
                case 1:
                    if (!games.game1.activeSelf) { games.game1.SetActive(true); }
                    break;
                case 2:
                    if (!games.game2.activeSelf) { games.game2.SetActive(true); }
                    break;
                case 3:
                    if (!games.game3.activeSelf) { games.game3.SetActive(true); }
                    break;
                case 4:
                    if (!games.game4.activeSelf) { games.game4.SetActive(true); }
                    break;
                case 5:
                    if (!games.game5.activeSelf) { games.game5.SetActive(true); }
                    break;
                case 6:
                    if (!games.game6.activeSelf) { games.game6.SetActive(true); }
                    break;
            }
            StartCoroutine(Playtimer());
        }
        else if (GeneralSettings.world2CurrentLevel == 3)
        {
            int gameNumber = GeneralSettings.world2GameNumberInLevel[3];
            switch (gameNumber)
            {
                case 1:
                    if (!games.gameTA.activeSelf) { games.gameTA.SetActive(true); }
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
    /// Returns the name of the object under a screen point, or an empty string when there is none.
    /// The two cameras split the screen into halves: on a 1280-wide screen, x 639 uses cameraLeft
    /// and x 640 uses cameraRight.
    /// </summary>
    public string RaycastFunct2D(Vector3 v)
    {
        Vector2 rayPos;
        if (v.x < Screen.width / 2)
        {
            // ScreenToWorldPoint returns a Vector3; assigning it to a Vector2 drops z, which 2D
            // physics ignores.
            rayPos = cameraLeft.ScreenToWorldPoint(v);
        }
        else
        {
            rayPos = cameraRight.ScreenToWorldPoint(v);
        }
        // A zero-direction ray works as a point query for the collider at rayPos, so disabled
        // colliders, such as found or hinted pairs, are never hit.
        RaycastHit2D hit = Physics2D.Raycast(rayPos, Vector2.zero);
        if (hit.collider != null)
        {
            return hit.transform.name;
        }
        else
        {
            return string.Empty;
        }
    }
}
