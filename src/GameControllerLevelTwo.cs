/*
 * Runs one round of a spot-the-object game drawn twice, through a left and a right camera and
 * canvas. Awake picks the round's game from GeneralSettings, hides the menus and schedules
 * StartGame, which sets Variables.startGame and starts a count-up timer on level 1 or a countdown
 * on level 2. While that flag is set, Update redraws the clock and runs the hint and wrong-answer
 * timers. Public methods take finds, misses and hint clicks. Pause, penalty and coins-video paths
 * clear the flag and stop every coroutine, so each resume path must restart the matching timer
 * coroutine.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class GameControllerLevelTwo : MonoBehaviour {

    /// <summary>
    /// Inspector references to this scene's helper holders: scripts, item slots, combo bar and
    /// flags, game roots, menus, hint state and bingo state.
    /// </summary>
    public ScriptsL2 scripts;
    public ItemsL2 items;
    public CombosL2 combos;
    public GamesL2 games;
    public MenusL2 menus;
    public HintL2 hints;
    public BingoL2 bingos;
    /// <summary>
    /// Shows menus through ShowMenu and hides them through DisableObject.
    /// </summary>
    public MenuManager menuManager;

    /// <summary>
    /// playTime is the elapsed-seconds count for the level 1 timer. minutes and seconds are the
    /// split shared by both timers and by TimeStart, which redraws them every frame.
    /// </summary>
    private int playTime, minutes, seconds;
    public Text timeText;
    public Text scoreText;

    /// <summary>
    /// Running score. AddScore copies it into GeneralSettings.pointsSum after every change.
    /// </summary>
    [HideInInspector]
    public int pointsSum;
    /// <summary>
    /// Count of found objects, shown in scoreText as "found / numberOfObjects". FillCombo leaves
    /// the combo bar alone while it is zero.
    /// </summary>
    [HideInInspector]
    public int numberOfHiddenObjects;



    /// <summary>
    /// Delay in seconds between Awake and StartGame. Awake sets it to 1.25 before the Invoke call
    /// reads it.
    /// </summary>
    [HideInInspector]
    public float startGameTime;

    /// <summary>
    /// Seconds left in the wrong-answer window. Each miss restarts it at 2 seconds. When it runs
    /// out, Update clears the miss count, so misses only add up toward the penalty if each comes
    /// within 2 seconds of the one before.
    /// </summary>
    [HideInInspector]
    public float timerForWrongAnswers;
    /// <summary>
    /// Update drains timerForWrongAnswers only while this is true.
    /// </summary>
    private bool isWrongAnswer;
    /// <summary>
    /// Misses in the current window; PauseGameOnFiveWrongAnswers acts once it reaches 5.
    /// </summary>
    [HideInInspector]
    public int numberOfWrongAnswers;

    /// <summary>
    /// Queue of names waiting to fill the item slots. SetAndRemoveText shows the value of the
    /// First() entry, and EnableCollider then removes that entry. This class never creates the
    /// dictionary, so it must be assigned before a slot is refilled.
    /// </summary>
    [HideInInspector]
    public Dictionary<string, string> hiddenObjectsDictionary;

    private GameObject item1, item2, item3, item4;
    private Text item1text, item2text, item3text, item4text;


    /// <summary>
    /// Seconds left on the level 2 countdown: 30 from Awake, lowered by CountdownTimer, exposed
    /// through TimeInt.
    /// </summary>
    private int timeInt;
    public int TimeInt
    {
        get { return timeInt;  }
        set { timeInt = value; }
    }

    /// <summary>
    /// The scene is shown twice, side by side. RaycastFunct2D picks a camera by screen half,
    /// WrongAnswer picks one by its flag, and hint and miss markers are parented to the canvas of
    /// the matching side.
    /// </summary>
    public Camera cameraLeft;
    public Camera cameraRight;
    public GameObject canvasLeft;
    public GameObject canvasRight;
    /// <summary>
    /// Template that HintTheObject instantiates twice per hint, once per canvas.
    /// </summary>
    public GameObject checker;
    /// <summary>
    /// Total objects to find in the chosen game, 4 to 7, set in Awake. It is the denominator of
    /// scoreText.
    /// </summary>
    public int numberOfObjects;
    /// <summary>
    /// The two font sets are paired by index. ChangeFontForThai reads indices 0 to 5 of both
    /// arrays, so each array needs at least six entries.
    /// </summary>
    public Font[] normalFonts, thaiFonts;
    /// <summary>
    /// Records which font set is applied, so each direction of the swap runs once per language
    /// change.
    /// </summary>
    public bool usingThaiFont = false;
    public GameObject[] hiddenObjectsInThisGame;

    void Awake()
    {
        // Persists the current level under "level" so it survives a restart of the app.
        PlayerPrefs.SetInt("level", GeneralSettings.currentLevel);
        PlayerPrefs.Save();

        print("game in level " + GeneralSettings.currentLevel + ": " + GeneralSettings.gameNumberInLevel[GeneralSettings.currentLevel]);

        // Runs before any menu is shown, so every Text already has the right fonts when it first
        // appears.
        ChangeFontForThai();

        // Read by the Invoke call below. StartGame runs 1.25 seconds after Awake.
        startGameTime = 1.25f;


            // Clears score, found count, item slots and misses, so a reloaded round starts from
            // zero.
            pointsSum = numberOfHiddenObjects = 0;
            items.item1text.text = items.item2text.text = items.item3text.text = items.item4text.text = string.Empty;
            numberOfWrongAnswers = 0;

            // Precomputed hash of the bingo animation state path, kept in bingos for Animator
            // lookups.
            bingos.bingoStateHash = Animator.StringToHash("Base Layer.Bingo2Animation");


            // Level 2 countdown length. After the first tick of CountdownTimer it shows 00:29.
            timeInt = 30;
        

        // A hint marker stays on for 1.5 seconds, and the hint button is nudged after 10 seconds
        // without a hint. DisableHint and DisableHintAfterSeconds restore these same values.
        hints.hintDisableTime = 1.5f;
        hints.hintInactivityTime = 10f;
        // Hashes used with Animator.Play. Hint plays lostCoinsState when coins are spent.
        hints.lostCoinsState = Animator.StringToHash("Base Layer.LoseCoins");
        hints.buyCoinsState = Animator.StringToHash("Base Layer.BuyHints");

        // The five menus are recorded in the manager and then each one is hidden. The round opens
        // with no menu showing until StartGame shows gamePlayMenu.
        menuManager.disabledObjects = new GameObject[5];
        menuManager.disabledObjects[0] = menus.pauseMenu;
        menuManager.disabledObjects[1] = menus.highScoreMenu;
        menuManager.disabledObjects[2] = menus.penaltyPauseMenu;
        menuManager.disabledObjects[3] = menus.gamePlayMenu;
        menuManager.disabledObjects[4] = menus.videoForCoinsMenu;


        menuManager.DisableObject(menus.pauseMenu);
        menuManager.DisableObject(menus.highScoreMenu);
        menuManager.DisableObject(menus.penaltyPauseMenu);
        menuManager.DisableObject(menus.gamePlayMenu);
        menuManager.DisableObject(menus.videoForCoinsMenu);


            // Activates the chosen game root and sets how many objects it holds. Level 1 has six
            // games, level 2 one. A game number outside these cases activates nothing and leaves
            // numberOfObjects at its Inspector value.
            if (GeneralSettings.currentLevel == 1)
            {
                switch (GeneralSettings.gameNumberInLevel[1])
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
            else if (GeneralSettings.currentLevel == 2)
            {
                switch (GeneralSettings.gameNumberInLevel[2])
                {
                    case 1:
                    games.gameTA.SetActive(true);
                    numberOfObjects = 7;
                        break;
                }
            }

        // Invoke finds the method by its string name at runtime. Renaming StartGame without
        // changing this string stops the round from ever starting, and no compile error shows it.
        Invoke("StartGame", startGameTime);

        // Makes the hint button interactable when the saved coins cover one hint.
        CheckCoinsForHint();

        // Switches from menu music to gameplay music.
        SoundManager.Instance.BackgroundMenuMusicStop();
        SoundManager.Instance.BackgroundMusicPlay();
    }

    /// <summary>
    /// Swaps the font of every Text between the paired sets, depending on whether the saved
    /// language is "_th". Resources.FindObjectsOfTypeAll also returns inactive objects, so hidden
    /// menus are converted too.
    /// </summary>
    public void ChangeFontForThai()
    {
        if(PlayerPrefs.GetString("choosenLanguage") == "_th")
        {
            if (!usingThaiFont)
            {
                usingThaiFont = true;
                Text[] txt = (Text[])Resources.FindObjectsOfTypeAll(typeof(Text));
                for(int i = 0; i < txt.Length; i++)
                {
                    // Index i maps to index i. For example, a text using normalFonts[2] gets
                    // thaiFonts[2].
                    if(txt[i].font == normalFonts[0])
                    {
                        txt[i].font = thaiFonts[0];
                    }
                    else if(txt[i].font == normalFonts[1])
                    {
                        txt[i].font = thaiFonts[1];
                    }
                    else if (txt[i].font == normalFonts[2])
                    {
                        txt[i].font = thaiFonts[2];
                    }
                    else if (txt[i].font == normalFonts[3])
                    {
                        txt[i].font = thaiFonts[3];
                    }
                    else if (txt[i].font == normalFonts[4])
                    {
                        txt[i].font = thaiFonts[4];
                    }
                    else if (txt[i].font == normalFonts[5])
                    {
                        txt[i].font = thaiFonts[5];
                    }
                    else
                    {
                        // A font found in neither set falls back to thaiFonts[4].
                        txt[i].font = thaiFonts[4];
                    }

                    // The Thai adjustment is applied to the text as it stands at conversion time.
                    // The reverse branch below only swaps fonts back and leaves the text
                    // unchanged.
                    txt[i].text = ThaiFontAdjuster.Adjust(txt[i].text);
                }
            }

        }

        // Runs only when Thai fonts were applied earlier and the language is no longer Thai.
        if(PlayerPrefs.GetString("choosenLanguage") != "_th")
        {
            if (usingThaiFont)
            {
                usingThaiFont = false;
                Text[] txt = (Text[])Resources.FindObjectsOfTypeAll(typeof(Text));
                for (int i = 0; i < txt.Length; i++)
                {
                    if (txt[i].font == thaiFonts[0])
                    {
                        txt[i].font = normalFonts[0];
                    }
                    else if (txt[i].font == thaiFonts[1])
                    {
                        txt[i].font = normalFonts[1];
                    }
                    else if (txt[i].font == thaiFonts[2])
                    {
                        txt[i].font = normalFonts[2];
                    }
                    else if (txt[i].font == thaiFonts[3])
                    {
                        txt[i].font = normalFonts[3];
                    }
                    else if (txt[i].font == thaiFonts[4])
                    {
                        txt[i].font = normalFonts[4];
                    }
                    else if (txt[i].font == thaiFonts[5])
                    {
                        txt[i].font = normalFonts[5];
                    }
                    else
                    {
                        // A font found in neither set falls back to normalFonts[4].
                        txt[i].font = normalFonts[4];
                    }
                }
            }

        }
    }

    /// <summary>
    /// Called by name through Invoke from Awake. It opens play and starts the timer for the current
    /// level.
    /// </summary>
    private void StartGame()
    {
        menuManager.ShowMenu(menus.gamePlayMenu);
        // This flag gates the work in Update, the loop conditions of both timers, and the hint and
        // miss timers.
        Variables.startGame = true;

        // Empty combo bar and no multiplier, so the first find starts at 2x in FillCombo.
        combos.comboFull.fillAmount = 0;
        combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;

        // <====TIMER

        playTime = 0;
        seconds = 0;
        minutes = 0;

        if (GeneralSettings.currentLevel == 1)
        {
            StartCoroutine(Playtimer());
        }
        else if (GeneralSettings.currentLevel == 2)
        {
            // First level 2 display, 00:30, before the first countdown tick.
            timeText.text = string.Format("{0:00}:{1:00}", minutes, 30);
            StartCoroutine(CountdownTimer());
        }
    }

    /// <summary>
    /// Counts up one second per loop while play is on. playTime is never reset on resume, so the
    /// clock continues after a pause. Example: playTime 75 gives seconds 15 and minutes 1, shown as
    /// "01:15". Minutes wrap at 60, so 3600 seconds shows "00:00".
    /// </summary>
    IEnumerator Playtimer()
    {
        while (Variables.startGame == true)
        {
            // Waits first, so the first increment lands one second after the timer starts.
            yield return new WaitForSeconds(1);

            playTime += 1;

            seconds = playTime % 60;
            minutes = (playTime /60) % 60;

            timeText.text = string.Format("{0:00}:{1:00}", minutes, seconds);
        }
    }

    /// <summary>
    /// Counts timeInt down by one each second while it is above zero, and plays the clock sound on
    /// ticks that start with 5 to 1 seconds left. Once it is zero, every further second writes the
    /// time and plays the end sound, until something clears Variables.startGame.
    /// </summary>
    IEnumerator CountdownTimer()
    {
        Debug.Log("countdown timer started");
        while (Variables.startGame == true)
        {
            yield return new WaitForSeconds(1);

            if(timeInt > 0)
            {
                // Ticks that start at 5, 4, 3, 2 and 1 play the clock, so the sound covers the
                // displays 00:04 down to 00:00.
                if(timeInt <= 5 && timeInt > 0)
                {
                    SoundManager.Instance.ClockPlay();
                }


                timeInt -= 1;

                // Example: timeInt 29 gives 0 minutes and 29 seconds, shown as "00:29".
                seconds = timeInt % 60;
                minutes = (timeInt / 60) % 60;

                timeText.text = string.Format("{0:00}:{1:00}", minutes, seconds);
            }
            else
            {
                // Here timeInt is 0, so it fills the seconds field.
                timeText.text = string.Format("{0:00}:{1:00}", minutes, timeInt);
                SoundManager.Instance.ClockPlayStop();
                SoundManager.Instance.ClockEndPlay();
            }
        }
    }
    // <===== TIMER

    void Update()
    {
        // Runs only during play. While paused, the hint inactivity timer, the hint display timer
        // and the miss window are all frozen.
        if (Variables.startGame)
        {
            TimeStart();
            HintBtnInactivity();
            DisableHintAfterSeconds();


            if (isWrongAnswer)
            {
                // The window drains only after a miss.
                timerForWrongAnswers -= Time.deltaTime;
            }

            // Closing the window clears the miss count. Example: a miss at time t opens 2 seconds;
            // a second miss at t+1.5 restarts it at 2 and makes the count 2; no miss until t+3.5
            // resets the count to 0.
            if (timerForWrongAnswers <= 0)
            {
                timerForWrongAnswers = 0f;
                numberOfWrongAnswers = 0;
                isWrongAnswer = false;
            }
        } 
    }

    /// <summary>
    /// Releasing Escape pauses during play and quits the application otherwise.
    /// </summary>
    private void QuitGame()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            if (Variables.startGame)
            {
                PauseGame();
            }
            else
            {
                Application.Quit();
            }
        }
    }

    /// <summary>
    /// Redraws the clock from minutes and seconds every frame, so the text always shows the last
    /// timer tick.
    /// </summary>
    private void TimeStart()
    {
        string s = string.Format("{0:00}:{1:00}", minutes, seconds);
        timeText.text = s;
    }

    /// <summary>
    /// Handles the idle nudge of the hint button. With coins for a hint and no hint showing, the
    /// timer counts down; when it passes below zero, the button animation and sound play and 10
    /// seconds start again. Otherwise the timer is held at 10.
    /// </summary>
    private void HintBtnInactivity()
    {
        // Counts only while no hint is showing and a hint is affordable.
        if (hints.hintInactivityTime >= 0f && !hints.hintOn && GeneralSettings.coins >= GeneralSettings.coinsForHint)
        {
            hints.hintInactivityTime -= Time.deltaTime;
        }
        else if (!hints.hintOn && GeneralSettings.coins >= GeneralSettings.coinsForHint)
        {
            // The timer passed below zero. With coins and no hint taken, the nudge repeats about
            // every 10 seconds.
            hints.buttonHintAnimHolder.animation.Play();
            SoundManager.Instance.SoundHintInactivity();

            hints.hintInactivityTime = 10f;
        }
        else if (hints.hintOn || GeneralSettings.coins < GeneralSettings.coinsForHint)
        {
            // Held full while a hint shows or coins are short, so the countdown starts fresh once
            // both conditions clear.
            hints.hintInactivityTime = 10f;
        }
    }

    /// <summary>
    /// While a hint is on, drains its 1.5-second display time, then turns the hint off, hides the
    /// markers, resets both hint timers and checks coins again.
    /// </summary>
    private void DisableHintAfterSeconds()
    {
        if (hints.hintOn)
        {
            hints.hintDisableTime -= Time.deltaTime;

            if (hints.hintDisableTime <= 0f)
            {
                hints.hintOn = !hints.hintOn;
                // FindGameObjectsWithTag returns only active objects, so markers already hidden
                // are not visited.
                GameObject[] hintHolders = GameObject.FindGameObjectsWithTag("Hint");
                for (int i = 0; i < hintHolders.Length; i++)
                {
                    hintHolders[i].SetActive(false);
                }

                hints.hintInactivityTime = 10f;
                hints.hintDisableTime = 1.5f;

                // Re-enables the hint button only if the remaining coins still cover a hint.
                CheckCoinsForHint();
            }
        } 
    }

    /// <summary>
    /// Pause path. It waits until layer 0 of the given animator has played its current state
    /// through once, then hides the active game, stops the timers and switches to menu music.
    /// </summary>
    public IEnumerator WaitForAnimation(Animator animator)
    {
        AnimatorStateInfo stateInfo;
        do
        {
            // Yields before the first read, so the animator is polled starting one frame after the
            // coroutine starts.
            yield return null;
            stateInfo = animator.GetCurrentAnimatorStateInfo(0);
        }
        while (stateInfo.normalizedTime < 1.0f);

        // Reached once normalizedTime is 1 or more, that is, one full pass of the state.
        if (GeneralSettings.currentLevel == 1)
        {
            switch (GeneralSettings.gameNumberInLevel[1])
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
        else if (GeneralSettings.currentLevel == 2)
        {
            switch (GeneralSettings.gameNumberInLevel[2])
            {
                case 1:
                    if (games.gameTA.activeSelf)
                    {
                        games.gameTA.SetActive(false);
                    }
                    break;
            }
        }

        // Stops every coroutine on this component, including the timer loop. That is why
        // ResumeGame and the video paths start the timer again.
        StopAllCoroutines();
        ResetCombo();
        DisableHint();

        SoundManager.Instance.BackgroundMusicStop();
        SoundManager.Instance.BackgroundMenuMusicPlay();
        SoundManager.Instance.SoundClickPlay();
    }

    /// <summary>
    /// Shows the pause menu and clears the play flag, which freezes Update's work and ends the
    /// timer loops at their next check. The game root is hidden only after the menu's animation
    /// finishes.
    /// </summary>
    public void PauseGame()
    {
        menuManager.ShowMenu(menus.pauseMenu);
        Variables.startGame = false;
        Variables.pauseOn = true;


        StartCoroutine(WaitForAnimation(menus.pauseMenu.GetComponent<Animator>()));
    }

    /// <summary>
    /// Undoes a pause. The game root is shown again and the level's timer coroutine restarts.
    /// playTime and timeInt are kept, so the clock continues where it stopped.
    /// </summary>
    public void ResumeGame()
    {
        Variables.startGame = true;
        Variables.pauseOn = false;

        if (GeneralSettings.currentLevel == 1)
        {
            switch (GeneralSettings.gameNumberInLevel[1])
            {
                case 1:
                    games.game1.SetActive(true);
                    break;
                case 2:
                    games.game2.SetActive(true);
                    break;
                case 3:
                    games.game3.SetActive(true);
                    break;
                case 4:
                    games.game4.SetActive(true);
                    break;
                case 5:
                    games.game5.SetActive(true);
                    break;
                case 6:
                    games.game6.SetActive(true);
                    break;
            }
            StartCoroutine(Playtimer());
        }
        else if (GeneralSettings.currentLevel == 2)
        {
            switch (GeneralSettings.gameNumberInLevel[2])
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

        // Showing the gameplay menu last puts it back in front after the game root is active
        // again.
        menuManager.ShowMenu(menus.gamePlayMenu);
    }

    /// <summary>
    /// Finds the first slot whose text equals value and refills it from the queue. key is not read
    /// here. If no slot matches, nothing changes.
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
    /// Reads First() before EnableCollider removes it, so the slot shows the entry being consumed.
    /// Example: a queue holding A then B puts A's value in the slot and removes A, and the next
    /// refill gets B. With an empty queue, the slot is cleared and plays the disappear animation.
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

        // An empty name matches no case below, so this call only removes the first queue entry.
        EnableCollider(string.Empty);
    }

    /// <summary>
    /// Does two things. For a known name, it enables the 2D colliders of both numbered objects,
    /// _Left and _Right. Then it removes the first queue entry whatever the name. With an empty
    /// queue it does neither. GameObject.Find returns only active objects, so both objects must be
    /// active in the scene.
    /// </summary>
    public void EnableCollider(string item)
    {
        if (hiddenObjectsDictionary.Count > 0)
        {
            // Maps each display name to its object number, 1 to 43; for example, "Vinyl" uses
            // Object_13_Left and Object_13_Right. A name not in the table enables nothing.
            switch(item)
            {
                case "Beach Ball":
                    GameObject.Find("Object_1_Left").collider2D.enabled = true;
                    GameObject.Find("Object_1_Right").collider2D.enabled = true;
                    break;
                case "Violin":
                    GameObject.Find("Object_2_Left").collider2D.enabled = true;
                    GameObject.Find("Object_2_Right").collider2D.enabled = true;
                    break;
                case "Rugby Ball":
                    GameObject.Find("Object_3_Left").collider2D.enabled = true;
                    GameObject.Find("Object_3_Right").collider2D.enabled = true;
                    break;
                case "Shopping Bag":
                    GameObject.Find("Object_4_Left").collider2D.enabled = true;
                    GameObject.Find("Object_4_Right").collider2D.enabled = true;
                    break;
                case "Speaker":
                    GameObject.Find("Object_5_Left").collider2D.enabled = true;
                    GameObject.Find("Object_5_Right").collider2D.enabled = true;
                    break;
                case "Shovel":
                    GameObject.Find("Object_6_Left").collider2D.enabled = true;
                    GameObject.Find("Object_6_Right").collider2D.enabled = true;
                    break;
                case "Toolbox":
                    GameObject.Find("Object_7_Left").collider2D.enabled = true;
                    GameObject.Find("Object_7_Right").collider2D.enabled = true;
                    break;
                case "Orange Plate":
                    GameObject.Find("Object_8_Left").collider2D.enabled = true;
                    GameObject.Find("Object_8_Right").collider2D.enabled = true;
                    break;
                case "Wrought Iron Fence":
                    GameObject.Find("Object_9_Left").collider2D.enabled = true;
                    GameObject.Find("Object_9_Right").collider2D.enabled = true;
                    break;
                case "Rusty Cow":
                    GameObject.Find("Object_10_Left").collider2D.enabled = true;
                    GameObject.Find("Object_10_Right").collider2D.enabled = true;
                    break;
                case "Golf Club":
                    GameObject.Find("Object_11_Left").collider2D.enabled = true;
                    GameObject.Find("Object_11_Right").collider2D.enabled = true;
                    break;
                case "Blue Plate":
                    GameObject.Find("Object_12_Left").collider2D.enabled = true;
                    GameObject.Find("Object_12_Right").collider2D.enabled = true;
                    break;
                case "Vinyl":
                    GameObject.Find("Object_13_Left").collider2D.enabled = true;
                    GameObject.Find("Object_13_Right").collider2D.enabled = true;
                    break;
                case "Easel":
                    GameObject.Find("Object_14_Left").collider2D.enabled = true;
                    GameObject.Find("Object_14_Right").collider2D.enabled = true;
                    break;
                case "Pinecone":
                    GameObject.Find("Object_15_Left").collider2D.enabled = true;
                    GameObject.Find("Object_15_Right").collider2D.enabled = true;
                    break;
                case "Tennis Ball":
                    GameObject.Find("Object_16_Left").collider2D.enabled = true;
                    GameObject.Find("Object_16_Right").collider2D.enabled = true;
                    break;
                case "Book":
                    GameObject.Find("Object_17_Left").collider2D.enabled = true;
                    GameObject.Find("Object_17_Right").collider2D.enabled = true;
                    break;
                case "Helmet":
                    GameObject.Find("Object_18_Left").collider2D.enabled = true;
                    GameObject.Find("Object_18_Right").collider2D.enabled = true;
                    break;
                case "Red Vase":
                    GameObject.Find("Object_19_Left").collider2D.enabled = true;
                    GameObject.Find("Object_19_Right").collider2D.enabled = true;
                    break;
                case "Oxygen Tank":
                    GameObject.Find("Object_20_Left").collider2D.enabled = true;
                    GameObject.Find("Object_20_Right").collider2D.enabled = true;
                    break;
                case "African Mask":
                    GameObject.Find("Object_21_Left").collider2D.enabled = true;
                    GameObject.Find("Object_21_Right").collider2D.enabled = true;
                    break;
                case "Pacifier":
                    GameObject.Find("Object_22_Left").collider2D.enabled = true;
                    GameObject.Find("Object_22_Right").collider2D.enabled = true;
                    break;
                case "Old Radio":
                    GameObject.Find("Object_23_Left").collider2D.enabled = true;
                    GameObject.Find("Object_23_Right").collider2D.enabled = true;
                    break;
                case "Clock":
                    GameObject.Find("Object_24_Left").collider2D.enabled = true;
                    GameObject.Find("Object_24_Right").collider2D.enabled = true;
                    break;
                case "Sock":
                    GameObject.Find("Object_25_Left").collider2D.enabled = true;
                    GameObject.Find("Object_25_Right").collider2D.enabled = true;
                    break;
                case "Lantern":
                    GameObject.Find("Object_26_Left").collider2D.enabled = true;
                    GameObject.Find("Object_26_Right").collider2D.enabled = true;
                    break;
                case "Tea Caddy":
                    GameObject.Find("Object_27_Left").collider2D.enabled = true;
                    GameObject.Find("Object_27_Right").collider2D.enabled = true;
                    break;
                case "Number 2":
                    GameObject.Find("Object_28_Left").collider2D.enabled = true;
                    GameObject.Find("Object_28_Right").collider2D.enabled = true;
                    break;
                case "Pigeon":
                    GameObject.Find("Object_29_Left").collider2D.enabled = true;
                    GameObject.Find("Object_29_Right").collider2D.enabled = true;
                    break;
                case "Keep Out Sign":
                    GameObject.Find("Object_30_Left").collider2D.enabled = true;
                    GameObject.Find("Object_30_Right").collider2D.enabled = true;
                    break;
                case "Paddle":
                    GameObject.Find("Object_31_Left").collider2D.enabled = true;
                    GameObject.Find("Object_31_Right").collider2D.enabled = true;
                    break;
                case "Toy Sun":
                    GameObject.Find("Object_32_Left").collider2D.enabled = true;
                    GameObject.Find("Object_32_Right").collider2D.enabled = true;
                    break;
                case "Wrench":
                    GameObject.Find("Object_33_Left").collider2D.enabled = true;
                    GameObject.Find("Object_33_Right").collider2D.enabled = true;
                    break;
                case "Cockroach":
                    GameObject.Find("Object_34_Left").collider2D.enabled = true;
                    GameObject.Find("Object_34_Right").collider2D.enabled = true;
                    break;
                case "Frog":
                    GameObject.Find("Object_35_Left").collider2D.enabled = true;
                    GameObject.Find("Object_35_Right").collider2D.enabled = true;
                    break;
                case "Baseball":
                    GameObject.Find("Object_36_Left").collider2D.enabled = true;
                    GameObject.Find("Object_36_Right").collider2D.enabled = true;
                    break;
                case "Snail":
                    GameObject.Find("Object_37_Left").collider2D.enabled = true;
                    GameObject.Find("Object_37_Right").collider2D.enabled = true;
                    break;
                case "Camera":
                    GameObject.Find("Object_38_Left").collider2D.enabled = true;
                    GameObject.Find("Object_38_Right").collider2D.enabled = true;
                    break;
                case "Ship Scale Model":
                    GameObject.Find("Object_39_Left").collider2D.enabled = true;
                    GameObject.Find("Object_39_Right").collider2D.enabled = true;
                    break;
                case "Red Bird":
                    GameObject.Find("Object_40_Left").collider2D.enabled = true;
                    GameObject.Find("Object_40_Right").collider2D.enabled = true;
                    break;
                case "Green Flower":
                    GameObject.Find("Object_41_Left").collider2D.enabled = true;
                    GameObject.Find("Object_41_Right").collider2D.enabled = true;
                    break;
                case "Ladybug":
                    GameObject.Find("Object_42_Left").collider2D.enabled = true;
                    GameObject.Find("Object_42_Right").collider2D.enabled = true;
                    break;
                case "Padlock":
                    GameObject.Find("Object_43_Left").collider2D.enabled = true;
                    GameObject.Find("Object_43_Right").collider2D.enabled = true;
                    break;
            }

            // Removes the First() entry, not the entry for item.
            hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key);
        }
    }

    /// <summary>
    /// Adds pointsPerObject times the multiplier of the first flag set, checked from 2x to 6x; with
    /// none set, the multiplier is 1. Example: 10 points under combo4x adds 40.
    /// </summary>
    public void AddScore(int pointsPerObject)
    {
        if(combos.combo2x)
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

        // Mirrors the score into GeneralSettings.pointsSum.
        GeneralSettings.pointsSum = pointsSum;
    }

    /// <summary>
    /// Raises the multiplier one step per find and refills the bar. A step up needs the bar to have
    /// drained below full since the last find, and the current flag to be the one below. Example:
    /// find 1 gives 2x; 1.2 seconds later the bar is at 0.6 and find 2 gives 3x; after 3 seconds
    /// with no find, the bar is empty and the next find starts over at 2x.
    /// </summary>
    public void FillCombo()
    {
        if(numberOfHiddenObjects > 0)
        {
            // <=== Combo2x
            if(combos.comboFull.fillAmount == 0)
            {
                // Empty bar: a first find, or a find after the combo lapsed, starts at 2x.
                combos.comboFull.fillAmount = 1f;
                combos.combo2x = true;
            }
            // Combo2x <===

            // <=== Combo3x
            else if (combos.comboFull.fillAmount < 1 && combos.combo2x == true)
            {
                // Each step clears the lower flags, so only one multiplier is set and AddScore
                // reads it.
                combos.comboFull.fillAmount = 1f;
                combos.combo2x = false;
                combos.combo3x = true;
            }
            // Combo3x <===

            // <=== Combo4x
            else if (combos.comboFull.fillAmount < 1 && combos.combo3x == true)
            {
                combos.comboFull.fillAmount = 1f;
                combos.combo2x = combos.combo3x = false;
                combos.combo4x = true;
            }
            // Combo4x <===

            // <=== Combo5x
            else if (combos.comboFull.fillAmount < 1 && combos.combo4x == true)
            {
                combos.comboFull.fillAmount = 1f;
                combos.combo2x = combos.combo3x = combos.combo4x = false;
                combos.combo5x = true;
            }
            // Combo5x <===

            // <=== Combo6x
            else if (combos.comboFull.fillAmount < 1 && combos.combo5x == true)
            {
                combos.comboFull.fillAmount = 1f;
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
                combos.combo6x = true;
            }
            // Combo6x <===

            // <=== Combo6x
            else if (combos.comboFull.fillAmount < 1 && combos.combo6x == true)
            {
                // At 6x a further find only refills the bar; 6x is the ceiling.
                combos.comboFull.fillAmount = 1f;
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
                combos.combo6x = true;
            }
            // Combo6x <===
        }

        // The correct sound plays even when the found count is still zero and the bar was left
        // alone.
        SoundManager.Instance.SoundCorrectPlay();
    }

    /// <summary>
    /// Drains the bar by 1/3 per second scaled by Time.deltaTime, so called once per frame a full
    /// bar empties in 3 seconds; at 60 frames a second each call removes about 0.0056.
    /// </summary>
    public void ComboByTime()
    {
        if(combos.combo2x == true)
        {
            combos.comboFull.fillAmount -= (1f / 3f) * Time.deltaTime;

            if(combos.comboFull.fillAmount <= 0f)
            {
                // An empty bar clears every flag, so the next find restarts at 2x in FillCombo.
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
            }
        }
        else if (combos.combo3x == true)
        {
            // Clears the lower flags, so only the highest active multiplier stays set.
            combos.combo2x = false;
            combos.comboFull.fillAmount -= (1f / 3f) * Time.deltaTime;

            if (combos.comboFull.fillAmount <= 0f)
            {
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
            }
        }
        else if (combos.combo4x == true)
        {
            combos.combo2x = combos.combo3x = false;
            combos.comboFull.fillAmount -= (1f / 3f) * Time.deltaTime;

            if (combos.comboFull.fillAmount <= 0f)
            {
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
            }
        }
        else if (combos.combo5x == true)
        {
            combos.combo2x = combos.combo3x = combos.combo4x = false;
            combos.comboFull.fillAmount -= (1f / 3f) * Time.deltaTime;

            if (combos.comboFull.fillAmount <= 0f)
            {
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
            }
        }
        else if (combos.combo6x == true)
        {
            combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
            combos.comboFull.fillAmount -= (1f / 3f) * Time.deltaTime;

            if (combos.comboFull.fillAmount <= 0f)
            {
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
            }
        }
        else
        {
            // No multiplier set: the bar is left untouched.
            combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
        }
    }

    /// <summary>
    /// Records a miss, drops a miss marker where the pointer hit on the given side, then plays the
    /// miss sound, resets the combo and drops any hint.
    /// </summary>
    public void WrongAnswer(bool onLeftCanvas)
    {
        isWrongAnswer = true;
        // A 2-second window. Each miss restarts it, and Update drains it.
        timerForWrongAnswers = 0.5f + 1f + 0.5f;

        if (timerForWrongAnswers >= 0f)
        {
            // The count that PauseGameOnFiveWrongAnswers checks.
            numberOfWrongAnswers += 1;
        }

        Ray ray;
        if (onLeftCanvas)
        {
            // Casts the pointer through the camera of the clicked side and uses the ray origin as
            // the marker's world position.
            ray = cameraLeft.ScreenPointToRay(Input.mousePosition);
        }
        else
        {
            ray = cameraRight.ScreenPointToRay(Input.mousePosition);
        }

        Vector3 pos = ray.origin;

        // Marker from the pool. If the pool is empty the method returns here; the miss is already
        // counted, but the sound, combo reset and hint reset are skipped.
        GameObject obj2 = WrongAnswerObjectPooler.instance.GetPooledObject();

        if (obj2 == null)
        {
            return;
        }

        // Keeps the pointer's x and y and sets depth to 20.
        obj2.transform.position = new Vector3(pos.x, pos.y, 20f);
        // Copies this controller's rotation.
        obj2.transform.rotation = transform.rotation;
        obj2.SetActive(true);

        if (onLeftCanvas)
        {
            obj2.transform.SetParent(canvasLeft.transform);
        }
        else
        {
            obj2.transform.SetParent(canvasRight.transform);
        }

        obj2.transform.SetSiblingIndex(0); //<==== Make the answer object visible first in the list of children of the canvas so it appares under the gameplay image name
        
        SoundManager.Instance.SoundWrongPlay();

        // A miss breaks the combo and drops any active hint.
        ResetCombo();
        DisableHint();
    }

    /// <summary>
    /// Acts only when misses are counted. It closes the window and deactivates every active object
    /// tagged "WrongAnswer".
    /// </summary>
    public void ResetWrongAnswers()
    {
        if (numberOfWrongAnswers > 0)
        {
            numberOfWrongAnswers = 0;
            timerForWrongAnswers = 0.0f;
            isWrongAnswer = false;

            GameObject[] wrongArray = GameObject.FindGameObjectsWithTag("WrongAnswer");
            if(wrongArray != null)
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
    /// At five or more misses, it clears the count and window, pauses, then swaps the pause menu
    /// for the penalty menu. PauseGame has already cleared the play flag and started the wait that
    /// hides the game and stops the timers.
    /// </summary>
    public void PauseGameOnFiveWrongAnswers()
    {
        if (numberOfWrongAnswers >= 5)
        {
            numberOfWrongAnswers = 0;
            timerForWrongAnswers = 0;
            isWrongAnswer = false;

            PauseGame();
            // PauseGame just showed the pause menu. Hiding it leaves only the penalty menu in
            // view.
            if(menus.pauseMenu.activeSelf)
            {
                menus.pauseMenu.SetActive(false);
            }
            
            menuManager.ShowMenu(menus.penaltyPauseMenu);
            // SendMessage calls Start on the penalty script by name to run its setup again. A
            // rename breaks it without a compile error.
            scripts.penaltyPauseMenuScript.SendMessage("Start");
        }
    }

    /// <summary>
    /// Clears all multipliers and empties the bar, so the next find starts at 2x.
    /// </summary>
    public void ResetCombo()
    {
        combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
        combos.comboFull.fillAmount = 0f;
    }

    /// <summary>
    /// With enough coins and no hint showing, spends the hint cost and marks an object. Short on
    /// coins, it opens the coins-video menu instead. If a hint is already showing, no coins are
    /// spent, but the combo is still reset.
    /// </summary>
    public void Hint()
    {
        Debug.Log("Hint clicked...");
        if (!hints.hintOn)
        {
            if (GeneralSettings.coins >= GeneralSettings.coinsForHint)
            {
                // Deducts the cost and saves "coins" at once, so the spend persists even if the
                // app closes.
                GeneralSettings.coins -= GeneralSettings.coinsForHint;
                PlayerPrefs.SetInt("coins", GeneralSettings.coins);
                PlayerPrefs.Save();

                // Layer -1 lets the Animator find the state on any layer, and time 0 restarts the
                // animation from the start.
                hints.lostCoinsAnimator.Play(hints.lostCoinsState, -1, 0f);

                HintTheObject();
            }
            else
            {
                Debug.LogWarning("coins<: ");
                // Opens the video offer and pauses play.
                BuyCoins();
            }
        }
        ResetCombo();
        SoundManager.Instance.SoundClickPlay();
    }

    /// <summary>
    /// Reveals one object still clickable on both sides. It puts a checker marker over each copy,
    /// disables both colliders, and counts the object as found.
    /// </summary>
    private void HintTheObject()
    {
        // Searches only the left container; the right partner is found by number.
        GameObject hiddenObjects = GameObject.Find("Game_Left/HiddenObjects");

        if (hiddenObjects)
        {
            int childCount = hiddenObjects.transform.childCount;
            for(int i = 0; i < childCount; i++)
            {
                // Takes the first child whose collider is still enabled, so objects already hinted
                // are skipped.
                if(hiddenObjects.transform.GetChild(i).collider2D.enabled == true)
                {

                    GameObject obj, child;
                    child = hiddenObjects.transform.GetChild(i).gameObject;
                    // Example: "Object_12_Left" splits to ["Object", "12", "Left"], so the partner
                    // found is "Object_12_Right". Child names must keep this pattern.
                    string[] tempNameString = child.name.Split('_');
                    GameObject rightSideHiddenObject = GameObject.Find("Object_" + tempNameString[1] + "_Right");

                    obj = Instantiate(checker) as GameObject;
                    obj.transform.SetParent(canvasRight.transform, false);
                    obj.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
                    // InverseTransformPoint turns the object's world position into the canvas's
                    // local space, and that point becomes the marker's anchored position.
                    obj.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(rightSideHiddenObject.transform.position);
                    obj.SetActive(true);
                    obj.transform.SetSiblingIndex(0); //<==== Make the answer object visible first in the list of children of the canvas so it appares under the gameplay image name
                    // Disables the collider so the hinted right-side copy can't be clicked again.
                    rightSideHiddenObject.collider2D.enabled = false;


                    obj = Instantiate(checker) as GameObject;
                    obj.transform.SetParent(canvasLeft.transform, false);
                    obj.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
                    obj.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(child.transform.position);
                    obj.SetActive(true);
                    obj.transform.SetSiblingIndex(0); //<==== Make the answer object visible first in the list of children of the canvas so it appares under the gameplay image name
                    // Disables the collider so the hinted left-side copy can't be clicked again.
                    child.collider2D.enabled = false;

                    // Starts the 1.5-second display countdown in DisableHintAfterSeconds and
                    // blocks another hint until it ends.
                    hints.hintOn = true;

                    // The hint counts as a find. Example: 4 of 7 found becomes "5 / 7".
                    numberOfHiddenObjects += 1;
                    scoreText.text = numberOfHiddenObjects + " / " + numberOfObjects;
                    // One pair per hint.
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
    /// Clears hint state, restores both hint timers and re-enables the hint button.
    /// </summary>
    public void DisableHint()
    {
        hints.hintOn = false;
        hints.hintDisableTime = 1.5f;
        hints.hintInactivityTime = 10f;

        GameObject[] hintsArray = GameObject.FindGameObjectsWithTag("Hint");
        if (hintsArray != null)
        {
            EnableBtnHint();
        }
        else
        {
            Debug.LogWarning("hintsArray is null: " + hintsArray);
        }
    }

    /// <summary>
    /// Only enables the button when coins suffice; it never disables it.
    /// </summary>
    private void CheckCoinsForHint()
    {
        if(GeneralSettings.coins >= GeneralSettings.coinsForHint)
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
    /// Pauses immediately without waiting for an animation. It shows the video menu, hides the
    /// active game, stops the timers, resets combo and hint, and switches to menu music. Only a
    /// UnityException is caught and logged; other exceptions propagate.
    /// </summary>
    private void BuyCoins()
    {
        try
        {
            menuManager.ShowMenu(menus.videoForCoinsMenu);
            Variables.startGame = false;
            Variables.pauseOn = true;

            if (GeneralSettings.currentLevel == 1)
            {
                switch (GeneralSettings.gameNumberInLevel[1])
                {
                    case 1:
                        games.game1.SetActive(false);
                        break;
                    case 2:
                        games.game2.SetActive(false);
                        break;
                    case 3:
                        games.game3.SetActive(false);
                        break;
                    case 4:
                        games.game4.SetActive(false);
                        break;
                    case 5:
                        games.game5.SetActive(false);
                        break;
                    case 6:
                        games.game6.SetActive(false);
                        break;
                }
            }
            else if (GeneralSettings.currentLevel == 2)
            {
                switch (GeneralSettings.gameNumberInLevel[2])
                {
                    case 1:
                        if (games.gameTA.activeSelf)
                        {
                            games.gameTA.SetActive(false);
                        }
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
    /// Starts the ad video, then resumes play the same way ResumeGame does. This method adds no
    /// coins itself.
    /// </summary>
    public void VideoForCoinsYes()
    {
        BannerAndInterstital.Instance.WatcUnityAdsVideoForCoins();

        Variables.startGame = true;
        Variables.pauseOn = false;


        if (GeneralSettings.currentLevel == 1)
        {
            switch (GeneralSettings.gameNumberInLevel[1])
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
            // The coroutines were stopped in BuyCoins, so the timer restarts here and continues
            // from playTime.
            StartCoroutine(Playtimer());
        }
        else if (GeneralSettings.currentLevel == 2)
        {
            switch (GeneralSettings.gameNumberInLevel[2])
            {
                case 1:
                    if (!games.gameTA.activeSelf)
                    {
                        games.gameTA.SetActive(true);
                    }
                    break;
            }
            // The coroutines were stopped in BuyCoins, so the countdown restarts here and
            // continues from timeInt.
            StartCoroutine(CountdownTimer());
        }

        SoundManager.Instance.BackgroundMenuMusicStop();
        SoundManager.Instance.BackgroundMusicPlay();
        SoundManager.Instance.SoundClickPlay();
        SoundManager.Instance.SoundClickPlay();

        menuManager.ShowMenu(menus.gamePlayMenu);
    }

    /// <summary>
    /// Declines the video and resumes play the same way VideoForCoinsYes does, without starting an
    /// ad.
    /// </summary>
    public void VideoForCoinsNo()
    {
        Variables.startGame = true;
        Variables.pauseOn = false;

        if (GeneralSettings.currentLevel == 1)
        {
            switch (GeneralSettings.gameNumberInLevel[1])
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
        else if (GeneralSettings.currentLevel == 2)
        {
            switch (GeneralSettings.gameNumberInLevel[2])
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
    /// Returns the name of the 2D collider under a screen point, or an empty string if there is
    /// none. The left half of the screen maps through cameraLeft and the right half through
    /// cameraRight.
    /// </summary>
    public string RaycastFunct2D(Vector3 v)
    {
        Vector2 v2;

        // Integer halving: with a width of 1081 the split is at 540, so x = 540 goes to the right
        // camera.
        if (v.x < (Screen.width / 2))
        {
            v2 = cameraLeft.ScreenToWorldPoint(v);
        }
        else
        {
            v2 = cameraRight.ScreenToWorldPoint(v);
        }

        // A zero direction tests only the point itself, so it hits a collider containing that
        // point.
        RaycastHit2D hit = Physics2D.Raycast(v2, Vector2.zero);
        if (hit.collider != null)
        {
            return hit.transform.name;
        }

        return string.Empty;
    }
}
