/*
 * Drives the menu scene. On each load it counts the start. It then opens the logo screen or goes
 * straight back to the current world's level list, and may raise the rate prompt. After that it
 * answers button clicks and the Escape key by asking MenuManager to show or hide panels. Opening
 * an overlay (settings, rate, video-for-coins, Wi-Fi) sets Variables.settingsWorlds or
 * settingsLevels, and the close and back handlers read these flags to return to the worlds list or
 * the level list. A language change rewrites the bound labels, saves the choice, then swaps fonts
 * when Thai is entered or left. Update keeps restarting a ping coroutine that toggles the Wi-Fi
 * icon and refreshes the coin label each frame.
 */
using UnityEngine;
using System.Collections;
using System;
using UnityEngine.UI;
using Application = UnityEngine.Application;
using TexturePacker_Loader;

/// <summary>
/// Inspector-set group of the panels this controller switches between through MenuManager.
/// </summary>
[Serializable]
public class MenusInMenuScene
{
    public GameObject logo;

    public GameObject worldMenu;
    public GameObject settings;
    public GameObject language;
    public GameObject levelMenu_1;
    public GameObject levelMenu_2;
    public GameObject settingsSubMenu;

    public GameObject quitMenu;
    public GameObject videoForCoinsMenu;
    public GameObject rateUsMenu;
    public GameObject turnWiFiOnMenu;
}

/// <summary>
/// Animation event handlers that the start button calls to close the logo and cross-promotion
/// panels.
/// </summary>
[Serializable]
public class StartBtnElements
{
    public LogoAnimationAnimEvent logoEvent;
    public CrossPromotionAnimEvent crossEvent;
}

/// <summary>
/// Labels of the video-for-coins dialog, filled on each language change.
/// </summary>
[Serializable]
public class VideoForCoinsElements
{
    public Text videoTitle;
    public Text videoYes;
    public Text videoNo;
}

public class GameControllerMenu : MonoBehaviour
{
    public Logo logoTexts;
    public WorldsTexts worldsTexts;
    public LevelsTexts levelsTexts;
    public MenuSettingsTexts menuSettingsTexts;

    public MenusInMenuScene menus;
    public StartBtnElements startElements;
    public VideoForCoinsElements videoElements;

    public RectTransform rectLevel_1;
    public RectTransform rectLevel_2;
    public RectTransform exitBtnSubMenu;
    public RectTransform exitBtnLngMenu;
    public RectTransform exitBtnSettingsMenu;

    public GameControllerWorlds gameControllerWorlds;
    public GameControllerMainMenu gameControllerMainMenu;
    public GameControllerMainMenu2 gameControllerMainMenu2;

    public MenuManager menuManagerScript;

    public Text coins;

    public Font[] normalFonts;
    public Font[] thaiFonts;
    /// <summary>
    /// Tracks whether Text components currently use thaiFonts, so ChangeFontForThai converts only
    /// once in each direction.
    /// </summary>
    public bool usingThaiFont = false;

    public GameObject wifiIcon;
    /// <summary>
    /// True while CheckInternetConnectionMenu runs. Update starts a new run only when it is false,
    /// and the coroutine sets it before its first yield, so at most one ping runs at a time.
    /// </summary>
    private bool isCheckInternetConnectionMenuRunning;

    /// <summary>
    /// Runs on every load of this scene, so numberOfStarts counts scene loads. LogoHolderStartBtn
    /// uses that count to skip the interstitial on the first one.
    /// </summary>
    private void Awake()
    {
        GeneralSettings.numberOfStarts += 1;
        PlayerPrefs.SetInt("numberOfStarts", GeneralSettings.numberOfStarts);

        // Repeats the banner-loaded message to the scene object named AdManager when a banner was
        // already shown; the lookup depends on that exact object name.
        if (GeneralSettings.bannerShown)
        {
            GameObject.Find("AdManager").GetComponent<AdManager>().BannerLoadedMessageFromAndroid("true");
        }

        // German and Turkish titles are drawn at 80 percent scale; other languages keep the prefab
        // scale.
        switch (LanguageManager.choosenLanguage)
        {
            case "_ger":
                logoTexts.gameText.gameObject.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
                break;
            case "_tur":
                logoTexts.gameText.gameObject.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
                break;
        }

        // The first load after launch opens the logo screen. firstRun is cleared here, so later
        // loads of this scene go straight to the current world's level menu.
        if (Variables.firstRun)
        {
            Variables.firstRun = false;

            if (!menus.logo.activeSelf)
            {
                menus.logo.SetActive(true);
            }
            menuManagerScript.CurrentMenu = menus.logo.GetComponent<Menu>();
        }
        else
        {
            if (menus.logo.activeSelf)
            {
                menus.logo.SetActive(false);
            }


            // currentWorld is zero-based: 0 opens levelMenu_1 and 1 opens levelMenu_2. Any other
            // value leaves CurrentMenu as it was.
            if (GeneralSettings.currentWorld == 0)
            {
                if (!menus.levelMenu_1.activeSelf)
                {
                    menus.levelMenu_1.SetActive(true);
                }
                menuManagerScript.CurrentMenu = menus.levelMenu_1.GetComponent<Menu>();
                menuManagerScript.EnableObject(menus.settingsSubMenu);

            }
            else if (GeneralSettings.currentWorld == 1)
            {
                if (!menus.levelMenu_2.activeSelf)
                {
                    menus.levelMenu_2.SetActive(true);
                }
                menuManagerScript.CurrentMenu = menus.levelMenu_2.GetComponent<Menu>();
                menuManagerScript.EnableObject(menus.settingsSubMenu);
            }

            // The rate prompt is considered only while remindMeLater is 1. Each of its three
            // stages shows once, and its flag is saved so it survives restarts. Example: the first
            // game of a session on app start 2 or 3 shows stage one, and on start 4 or 5 shows
            // stage two. Stage three needs world two unlocked and also clears remindMeLater, which
            // stops all further prompts.
            if (GeneralSettings.remindMeLater == 1)
            {
                Debug.Log("Treba da pokaze RATE. GeneralSettings.gamesInSession: " + GeneralSettings.gamesInSession + ", GeneralSettings.numberOfAppStarts: " + GeneralSettings.numberOfAppStarts);

                if (GeneralSettings.gamesInSession == 1 && GeneralSettings.numberOfAppStarts > 1 && GeneralSettings.numberOfAppStarts <= 3
                    && GeneralSettings.rateUsOneShown == 0)
                {
                    GeneralSettings.rateUsOneShown = 1;
                    PlayerPrefs.SetInt("rateUsOneShown", 1);
                    PlayerPrefs.Save();
                    ShowRateUsMenu();

                }
                else if (GeneralSettings.gamesInSession == 1 && GeneralSettings.numberOfAppStarts > 3 && GeneralSettings.numberOfAppStarts <= 5
                  && GeneralSettings.rateUsTwoShown == 0)
                {
                    GeneralSettings.rateUsTwoShown = 1;
                    PlayerPrefs.SetInt("rateUsTwoShown", 1);
                    PlayerPrefs.Save();
                    ShowRateUsMenu();
                }
                else if (Variables.isWorldUnlocked[1] == 1 && GeneralSettings.rateUsThreeShown == 0)
                {
                    GeneralSettings.rateUsThreeShown = 1;
                    PlayerPrefs.SetInt("rateUsThreeShown", 1);

                    GeneralSettings.remindMeLater = 0;
                    PlayerPrefs.SetInt("remindMeLater", 0);

                    PlayerPrefs.Save();
                    ShowRateUsMenu();

                }

            }

        }

        // Initial coin label; Update keeps it in sync afterwards.
        coins.text = GeneralSettings.coins.ToString();
    }

    /// <summary>
    /// Starts the menu music, stops the in-game music, then localizes the labels of whichever menu
    /// Awake chose.
    /// </summary>
    private void Start()
    {
        SoundManager.Instance.BackgroundMenuMusicPlay();
        SoundManager.Instance.BackgroundMusicStop();

        // Re-applies the stored language, which fills every bound label and switches fonts when it
        // is Thai.
        SetLanguageInMenu(LanguageManager.choosenLanguage);

    }

    /// <summary>
    /// Records whether the prompt was opened over the worlds list or a level list, so the close
    /// handlers can return there. If neither is active, the flags keep their earlier values.
    /// </summary>
    public void ShowRateUsMenu()
    {
        if (menus.worldMenu.activeInHierarchy)
        {
            Variables.settingsWorlds = true;
            Variables.settingsLevels = false;
        }
        else if ((menus.levelMenu_1.activeInHierarchy == true) || (menus.levelMenu_2.activeInHierarchy == true))
        {
            Variables.settingsWorlds = false;
            Variables.settingsLevels = true;
        }
        menuManagerScript.ShowMenu(menus.rateUsMenu);
        menuManagerScript.DisableObject(menus.settingsSubMenu);
    }

    /// <summary>
    /// Pings a fixed address and yields frame by frame until the ping is done. The Wi-Fi icon is
    /// hidden when the round trip took between 0 and 3000 ms and shown otherwise.
    /// </summary>
    IEnumerator CheckInternetConnectionMenu()
    {
        isCheckInternetConnectionMenuRunning = true;

        Ping myPing = new Ping("8.8.8.8");
        while (!myPing.isDone)
        {
            // Both branches only hand control back for a frame; the loop ends only when the ping
            // reports done.
            if (myPing.time < 3000)
            {
                yield return null;
            }
            else
            {
                yield return true;
            }
        }

        if (myPing.time > 0 && myPing.time < 3000)
        {
            wifiIcon.SetActive(false);
        }
        else
        {
            wifiIcon.SetActive(true);
        }


        // The one-second pause before clearing the flag means Update restarts the check at most
        // about once a second, plus the ping time.
        yield return new WaitForSeconds(1f);
        isCheckInternetConnectionMenuRunning = false;
    }

    public void SetLanguageInMenu(string choosenLanguage)
    {
        // The code is saved before the labels change because ChangeFontForThai, at the end, reads
        // the language back from PlayerPrefs rather than from this argument.
        LanguageManager.choosenLanguage = choosenLanguage;

        PlayerPrefs.SetString("choosenLanguage", LanguageManager.choosenLanguage);
        PlayerPrefs.Save();

        //Now you can reload the JSON with the new language and continue with your logic.
        LanguageManager.RefreshJSON(); 

        // Now change all the texts...

        logoTexts.hiddenObjectText.text = LanguageManager.FIND_THE_DIFFERENCE;
        logoTexts.gameText.text = LanguageManager.FTD_GARDENS;
        logoTexts.startButton.text = LanguageManager.startButton;

        logoTexts.freeSimilarGames.text = LanguageManager.freeSimilarGames;

        // Every lock label and every play label shares one string, so each array is filled in a
        // loop whatever its length.
        for (int i = 0; i < worldsTexts.lockTexts.Length; i++)
        {
            worldsTexts.lockTexts[i].text = LanguageManager.unlockNextWorld;
        }
        for (int i = 0; i < worldsTexts.playButtons.Length; i++)
        {
            worldsTexts.playButtons[i].text = LanguageManager.playBtn;
        }

        for (int i = 0; i < levelsTexts.lockTexts.Length; i++)
        {
            levelsTexts.lockTexts[i].text = LanguageManager.unlockNextLevel;
        }
        for (int i = 0; i < levelsTexts.pointsToNextStars.Length; i++)
        {
            // These labels get the raw pointsToNextStar string here; the SetPointsToNextStars
            // calls below run afterwards.
            levelsTexts.pointsToNextStars[i].text = LanguageManager.pointsToNextStar;
        }
        for (int i = 0; i < levelsTexts.playButtons.Length; i++)
        {
            levelsTexts.playButtons[i].text = LanguageManager.playBtn;
        }


        menuSettingsTexts.lngEnglish.text = LanguageManager.lngEnglish;
        menuSettingsTexts.lngFrench.text = LanguageManager.lngFrench;
        menuSettingsTexts.lngGerman.text = LanguageManager.lngGerman;
        menuSettingsTexts.lngRussian.text = LanguageManager.lngRussian;
        menuSettingsTexts.lngItalian.text = LanguageManager.lngItalian;
        menuSettingsTexts.lngSpanish.text = LanguageManager.lngSpanish;
        menuSettingsTexts.lngPortuguese.text = LanguageManager.lngPortuguese;
        menuSettingsTexts.lngTurkish.text = LanguageManager.lngTurkish;
        menuSettingsTexts.lngPolish.text = LanguageManager.lngPolish;
        menuSettingsTexts.lngSerbian.text = LanguageManager.lngSerbian;
        menuSettingsTexts.lngDanish.text = LanguageManager.lngDanish;
        menuSettingsTexts.lngGreek.text = LanguageManager.lngGreek;
        menuSettingsTexts.lngIndonesian.text = LanguageManager.lngIndonesian;
        menuSettingsTexts.lngJapanese.text = LanguageManager.lngJapanese;
        menuSettingsTexts.lngKorean.text = LanguageManager.lngKorean;
        menuSettingsTexts.lngMalay.text = LanguageManager.lngMalay;
        menuSettingsTexts.lngDutch.text = LanguageManager.lngDutch;
        menuSettingsTexts.lngNorwegian.text = LanguageManager.lngNorwegian;
        menuSettingsTexts.lngThai.text = LanguageManager.lngThai;
        menuSettingsTexts.lngVietnamese.text = LanguageManager.lngVietnamese;
        menuSettingsTexts.lngChinese.text = LanguageManager.lngChinese;
        menuSettingsTexts.lngFinnish.text = LanguageManager.lngFinnish;
        menuSettingsTexts.lngSwedish.text = LanguageManager.lngSwedish;

        menuSettingsTexts.rateBtn.text = LanguageManager.rateBtn;
        menuSettingsTexts.rateThisApp.text = LanguageManager.rateThisApp;
        menuSettingsTexts.thanksForRating.text = LanguageManager.thanksForRating;
        menuSettingsTexts.remindLater.text = LanguageManager.remindLater;

        menuSettingsTexts.selectYourLanguage.text = LanguageManager.selectYourLanguage;

        menuSettingsTexts.settings.text = LanguageManager.settings;
        menuSettingsTexts.languageBtn.text = LanguageManager.languageBtn;
        menuSettingsTexts.quitGame.text = LanguageManager.quitGame;
        menuSettingsTexts.quitYes.text = LanguageManager.quitYes;
        menuSettingsTexts.quitNo.text = LanguageManager.quitNo;

        videoElements.videoTitle.text = LanguageManager.videoTitle;
        // The video dialog reuses the quit dialog's yes and no strings.
        videoElements.videoYes.text = LanguageManager.quitYes;
        videoElements.videoNo.text = LanguageManager.quitNo;

        // Both level menus refresh their points-to-next-star labels after the loop above overwrote
        // them.
        gameControllerMainMenu.SetPointsToNextStars();
        gameControllerMainMenu2.SetPointsToNextStars();

        // Fonts are swapped last, so ThaiFontAdjuster works on the newly localized text.
        ChangeFontForThai();
    }

    /// <summary>
    /// Swaps fonts by position: normalFonts[k] becomes thaiFonts[k] and back again, for k from 0 to
    /// 5, so both arrays need at least six entries in matching order. Any Text with some other font
    /// gets index 4. Resources.FindObjectsOfTypeAll also returns inactive objects, so hidden panels
    /// are converted too.
    /// </summary>
    public void ChangeFontForThai()
    {
        if (PlayerPrefs.GetString("choosenLanguage") == "_th" && usingThaiFont == false)
        {
            usingThaiFont = true;

            Text[] texts = Resources.FindObjectsOfTypeAll<Text>();

            for (int i = 0; i < texts.Length; i++)
            {
                if (texts[i].font == normalFonts[0])
                {
                    texts[i].font = thaiFonts[0];
                }
                else if (texts[i].font == normalFonts[1])
                {
                    texts[i].font = thaiFonts[1];
                }
                else if (texts[i].font == normalFonts[2])
                {
                    texts[i].font = thaiFonts[2];
                }
                else if (texts[i].font == normalFonts[3])
                {
                    texts[i].font = thaiFonts[3];
                }
                else if (texts[i].font == normalFonts[4])
                {
                    texts[i].font = thaiFonts[4];
                }
                else if (texts[i].font == normalFonts[5])
                {
                    texts[i].font = thaiFonts[5];
                }
                else
                {
                    texts[i].font = thaiFonts[4];
                }

                // Only the Thai pass rewrites text through ThaiFontAdjuster. Leaving Thai swaps
                // fonts alone, because SetLanguageInMenu has already replaced the text.
                texts[i].text = ThaiFontAdjuster.Adjust(texts[i].text);

                Debug.Log("Adjusting...");
            }
        }

        if (PlayerPrefs.GetString("choosenLanguage") != "_th" && usingThaiFont == true)
        {
            usingThaiFont = false;

            Text[] texts = Resources.FindObjectsOfTypeAll<Text>();

            for (int i = 0; i < texts.Length; i++)
            {
                if (texts[i].font == thaiFonts[0])
                {
                    texts[i].font = normalFonts[0];
                }
                else if (texts[i].font == thaiFonts[1])
                {
                    texts[i].font = normalFonts[1];
                }
                else if (texts[i].font == thaiFonts[2])
                {
                    texts[i].font = normalFonts[2];
                }
                else if (texts[i].font == thaiFonts[3])
                {
                    texts[i].font = normalFonts[3];
                }
                else if (texts[i].font == thaiFonts[4])
                {
                    texts[i].font = normalFonts[4];
                }
                else if (texts[i].font == thaiFonts[5])
                {
                    texts[i].font = normalFonts[5];
                }
                else
                {
                    texts[i].font = normalFonts[4];
                }

            }
        }
    }

    /// <summary>
    /// Each frame restarts the ping check once the previous one has ended, refreshes the coins and
    /// treats Escape, which Unity also reports for the Android back key, as a back step.
    /// </summary>
    void Update()
    {
        if (isCheckInternetConnectionMenuRunning == false)
        {
            StartCoroutine("CheckInternetConnectionMenu");
        }

        coins.text = GeneralSettings.coins.ToString();

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            QuitGame();
        }
    }

    /// <summary>
    /// Back navigation. The checks run in order and only the first active panel is handled. The
    /// worlds list opens the quit dialog, and a level list goes to worlds. The language panel goes
    /// to settings, and settings returns to worlds or the level list according to the saved flags.
    /// The quit dialog returns to worlds, and the video dialog acts as if No was pressed. When none
    /// of these panels is active, the key does nothing.
    /// </summary>
    void QuitGame()
    {
        if (menus.worldMenu.activeSelf)
        {
            menuManagerScript.ShowMenu(menus.quitMenu);
            menuManagerScript.DisableObject(menus.settingsSubMenu);
        }
        else if (menus.levelMenu_1.activeSelf || menus.levelMenu_2.activeSelf)
        {
            menuManagerScript.ShowMenu(menus.worldMenu);
        }
        else if (menus.language.activeSelf)
        {
            menuManagerScript.ShowMenu(menus.settings);
        }
        else if (menus.settings.activeSelf)
        {
            if (Variables.settingsWorlds)
            {
                menuManagerScript.ShowMenu(menus.worldMenu);
                menuManagerScript.EnableObject(menus.settingsSubMenu);
            }
            else if (Variables.settingsLevels)
            {
                ShowMainMenu();
            }
            
        }
        else if (menus.quitMenu.activeSelf)
        {
            menuManagerScript.ShowMenu(menus.worldMenu);
            menuManagerScript.EnableObject(menus.settingsSubMenu);
        }
        else if (menus.videoForCoinsMenu.activeSelf)
        {
            VideoForCoinsNo();
        }
    }

    public void QuitGameYesButton()
    {
        StartCoroutine(QuitGameYesButtonCoroutine());
    }

    /// <summary>
    /// Flags the exit for the ad manager and starts the exit ads. It then polls once a second, and
    /// Application.Quit runs only after canExitApp has become true.
    /// </summary>
    IEnumerator QuitGameYesButtonCoroutine()
    {
        SoundManager.Instance.SoundClickPlay();

        BannerAndInterstital.Instance.exitButtonClickedYes = true;
        BannerAndInterstital.Instance.canExitApp = false;
        BannerAndInterstital.Instance.AdsOnExit();

        while (BannerAndInterstital.Instance.canExitApp == false)
        {
            yield return new WaitForSeconds(1f);
        }

        Application.Quit();

    }

    /// <summary>
    /// Clears the exit flag and returns to the worlds list with the settings sub-menu.
    /// </summary>
    public void QuitGameNoButton()
    {
        SoundManager.Instance.SoundClickPlay();
        BannerAndInterstital.Instance.exitButtonClickedYes = false;
        menuManagerScript.ShowMenu(menus.worldMenu);
        menuManagerScript.EnableObject(menus.settingsSubMenu);
    }

    /// <summary>
    /// From the second scene load onward an interstitial is requested first. While isTutorial is
    /// still 0 the Loading scene opens instead of the menus. Otherwise the worlds list opens while
    /// the logo and cross-promotion panels animate out.
    /// </summary>
    public void LogoHolderStartBtn()
    {
        if (GeneralSettings.numberOfStarts >= 2)
        {
            BannerAndInterstital.Instance.ShowInterstitialChartboost();
        }

        if (GeneralSettings.isTutorial == 0)
        {
            Debug.Log("Loading tutorial isTutorial = 0.");
            Application.LoadLevel("Loading");
        }
        else
        {
            menuManagerScript.ShowMenu(menus.worldMenu); /*pokazemo meni*/
            menuManagerScript.EnableObject(menus.settingsSubMenu);
            startElements.logoEvent.CloseLogoMenu();
            startElements.crossEvent.CloseCrossMenu();

            // The logo panel is disabled only after 0.45 s, so its closing animation can play.
            StartCoroutine(DisableLogoHolder(menus.logo, 0.45f));
        }

        SoundManager.Instance.SoundClickPlay();

    }

    IEnumerator DisableLogoHolder(GameObject logo, float delay)
    {
        yield return new WaitForSeconds(delay);

        menuManagerScript.DisableObject(logo);
    }

    /// <summary>
    /// Shows the level list of currentWorld and hides the other one. The settings sub-menu is
    /// enabled even when currentWorld is neither 0 nor 1.
    /// </summary>
    public void ShowMainMenu()
    {
        if (GeneralSettings.currentWorld == 0)
        {
            menuManagerScript.ShowMenu(menus.levelMenu_1);
            menuManagerScript.DisableObject(menus.levelMenu_2);
        }
        else if (GeneralSettings.currentWorld == 1)
        {
            menuManagerScript.ShowMenu(menus.levelMenu_2);
            menuManagerScript.DisableObject(menus.levelMenu_1);
        }
        menuManagerScript.EnableObject(menus.settingsSubMenu);
    }

    /// <summary>
    /// Same flag recording as ShowRateUsMenu, so Escape on settings and the close handlers know
    /// where to return.
    /// </summary>
    public void SettingsFromWorldsOrLevels()
    {
        if (menus.worldMenu.activeInHierarchy)
        {
            Variables.settingsWorlds = true;
            Variables.settingsLevels = false;
        }
        else if ((menus.levelMenu_1.activeInHierarchy == true) || (menus.levelMenu_2.activeInHierarchy == true))
        {
            Variables.settingsWorlds = false;
            Variables.settingsLevels = true;
        }
        menuManagerScript.ShowMenu(menus.settings);
        menuManagerScript.DisableObject(menus.settingsSubMenu);
        SoundManager.Instance.SoundClickPlay();
    }

    /// <summary>
    /// The button argument is one-based while currentWorld is zero-based: LoadWorldOne(1) stores
    /// world 0, and any other argument does nothing. The choice is saved under the world key before
    /// the level list opens.
    /// </summary>
    public void LoadWorldOne(int currentWorld)
    {
        if (currentWorld == 1)
        {
            SoundManager.Instance.SoundClickPlay();
            GeneralSettings.currentWorld = 0;
            PlayerPrefs.SetInt("world", GeneralSettings.currentWorld);
            PlayerPrefs.Save();
            ShowMainMenu();
        }
    }

    /// <summary>
    /// LoadWorldTwo(2) stores world 1, so ShowMainMenu opens levelMenu_2.
    /// </summary>
    public void LoadWorldTwo(int currentWorld)
    {
        if (currentWorld == 2)
        {
            SoundManager.Instance.SoundClickPlay();
            GeneralSettings.currentWorld = 1;
            PlayerPrefs.SetInt("world", GeneralSettings.currentWorld);
            PlayerPrefs.Save();
            ShowMainMenu();
        }
    }

    public void VideoForCoinsBtn()
    {
        if (menus.worldMenu.activeInHierarchy)
        {
            Variables.settingsWorlds = true;
            Variables.settingsLevels = false;
        }
        else if ((menus.levelMenu_1.activeInHierarchy == true) || (menus.levelMenu_2.activeInHierarchy == true))
        {
            Variables.settingsWorlds = false;
            Variables.settingsLevels = true;
        }
        menuManagerScript.ShowMenu(menus.videoForCoinsMenu);
        menuManagerScript.DisableObject(menus.settingsSubMenu);
        SoundManager.Instance.SoundClickPlay();
    }

    /// <summary>
    /// Starts the video for coins and immediately returns to the panel recorded when the dialog
    /// opened.
    /// </summary>
    public void VideoForCoinsYes()
    {
        BannerAndInterstital.Instance.WatcUnityAdsVideoForCoins();
        if (Variables.settingsWorlds)
        {
            menuManagerScript.ShowMenu(menus.worldMenu);
            menuManagerScript.EnableObject(menus.settingsSubMenu);
        }
        else if (Variables.settingsLevels)
        {
            ShowMainMenu();
        }
        SoundManager.Instance.SoundClickPlay();
    }

    public void VideoForCoinsNo()
    {
        if (Variables.settingsWorlds)
        {
            menuManagerScript.ShowMenu(menus.worldMenu);
            menuManagerScript.EnableObject(menus.settingsSubMenu);
        }
        else if (Variables.settingsLevels)
        {
            ShowMainMenu();
        }
        SoundManager.Instance.SoundClickPlay();
    }

    /// <summary>
    /// Both branches end in the same play call; when the clock sound is already playing it is
    /// stopped first.
    /// </summary>
    public void ClickOnClockInMenuSound()
    {
        if (SoundManager.Instance.soundClickOnClockInMenu.isPlaying)
        {
            SoundManager.Instance.soundClickOnClockInMenu.Stop();
            SoundManager.Instance.SoundClickOnClockInMenu();
        }
        else
        {
            SoundManager.Instance.SoundClickOnClockInMenu();
        }
    }

    public void ClickOnTurnWiFiOnIcon()
    {
        if (menus.worldMenu.activeInHierarchy)
        {
            Variables.settingsWorlds = true;
            Variables.settingsLevels = false;
        }
        else if ((menus.levelMenu_1.activeInHierarchy == true) || (menus.levelMenu_2.activeInHierarchy == true))
        {
            Variables.settingsWorlds = false;
            Variables.settingsLevels = true;
        }
        menuManagerScript.ShowMenu(menus.turnWiFiOnMenu);
        menuManagerScript.DisableObject(menus.settingsSubMenu);
        SoundManager.Instance.SoundClickPlay();
    }

    /// <summary>
    /// The dialog closes before the native call, so the menu returns even if that call throws.
    /// </summary>
    public void TurnWiFiOnMenuButton()
    {
        CloseWiFiMenu();

        try
        {
            // Gets the current Android activity through UnityPlayer and calls its TurnOnWiFi Java
            // method; any exception is caught and logged.
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    jo.Call("TurnOnWiFi");
                }
            }

        }
        catch
        {
            Debug.Log("Error Contacting Android u TurnOnWiFi!");
        }
        
    }

    /// <summary>
    /// Returns to the worlds list or level list recorded by ClickOnTurnWiFiOnIcon; if neither flag
    /// is set, nothing is shown.
    /// </summary>
    public void CloseWiFiMenu()
    {
        if (Variables.settingsWorlds)
        {
            menuManagerScript.ShowMenu(menus.worldMenu);
            menuManagerScript.EnableObject(menus.settingsSubMenu);
        }
        else if (Variables.settingsLevels)
        {
            ShowMainMenu();
        }
    }
    
    

}
