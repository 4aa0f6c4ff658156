/*
 * Runs the end-of-game results screen. It first restores the star bar to the fill stored for the
 * current level. Once the shared Variables.starsInfoInHighScoreOn flag is on, Update moves the bar
 * toward a target derived from the level's points, reveals stars, records stars won and copies the
 * fill back into GeneralSettings. Card holders are revealed step by step: CheckHighScore either
 * records a new best or goes straight to the points-won card, which shows the score and the
 * distance to the next star threshold. ContinueBtn saves the level's values to PlayerPrefs, may
 * show an interstitial, clears the tutorial flag and loads the "Loading" scene. Each branch checks
 * isTutorial == 0 first and then currentWorld 0 or 1, and each world has its own per-level arrays.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class HighScoreMenu :
MonoBehaviour
{
    public MenuManager menuManagerScript;

    /// <summary>
    /// The five star objects, hidden or shown by fill thresholds 0.2, 0.4, 0.6, 0.8 and 1.0;
    /// bigStarsAnims holds the animation played as each star is revealed while filling.
    /// </summary>
    public BigStars bigStars;
    public BigStarsAnimations bigStarsAnims;

    /// <summary>
    /// The star bar. Its fillAmount runs from 0 to 1 in five bands of 0.2, one band per star, and
    /// Unity's Image clamps the value to that range.
    /// </summary>
    public Image finishStars;
    /// <summary>
    /// Both texts are written only by ShowPointsWonCard, before its holder is activated.
    /// </summary>
    public Text pointsWonText;
    public Text pointsToNextStarFinish;
    /// <summary>
    /// Hidden when the high-score step starts and again when ContinueBtn is pressed.
    /// </summary>
    public GameObject btnContinue;
    /// <summary>
    /// Shown by ContinueBtn while the next scene loads.
    /// </summary>
    public GameObject loader;
    public Animator loaderAnimator;

    /// <summary>
    /// The card holders are hidden in Awake and activated one by one as the results screen
    /// advances.
    /// </summary>
    public GameObject highScoreAnimHolder;
    public GameObject pointsWonAnimHolder;
    public GameObject coinsRewardAnimHolder;
    public GameObject starsInfoAnimHolder;
    public GameObject nextStarsAnimHolder;

    private int loadingStateHash;
    /// <summary>
    /// The target fill, recomputed every frame from the points; the bar keeps growing while it is
    /// at or below this value.
    /// </summary>
    private float newFillAmount;
    /// <summary>
    /// Latch that lets the delayed ShowNextStarInfo be scheduled only once per instance, although
    /// the branch that schedules it runs every frame.
    /// </summary>
    private bool invokeNextStar;
    /// <summary>
    /// Latch that lets ContinueBtn count this game and consider an interstitial only once per
    /// instance.
    /// </summary>
    private bool isInterstitialFired;
    private AsyncOperation asyncOperation;
    private bool hasInterstitial;
    private bool showInterstitial = true;

    /// <summary>
    /// Hides every card holder before the first frame, so each one appears only when its step
    /// activates it. Also resets both latches for this instance.
    /// </summary>
    private void Awake()
    {
        loadingStateHash = Animator.StringToHash("Base Layer.LoadingAnimatorAnimation");

        highScoreAnimHolder.SetActive(false);
        pointsWonAnimHolder.SetActive(false);
        coinsRewardAnimHolder.SetActive(false);
        starsInfoAnimHolder.SetActive(false);
        nextStarsAnimHolder.SetActive(false);

        invokeNextStar = isInterstitialFired = false;
    }

    /// <summary>
    /// Setup is deferred to a coroutine, so it can wait until this object is itself active.
    /// </summary>
    private void Start()
    {
        StartCoroutine(HisghScoreMenuStart(this.gameObject));
    }

    /// <summary>
    /// Prepares the screen. It switches the music, turns per-frame filling off, hides all stars,
    /// restores the stored fill and re-shows the stars that fill has already reached.
    /// </summary>
    private IEnumerator HisghScoreMenuStart(GameObject highScoreMenu)
    {
        // activeSelf checks only this object's own flag, not its parents, so the loop yields one
        // frame at a time until that flag is set.
        while (!highScoreMenu.activeSelf)
        {
            yield return null;
        }

        // Stops both background tracks before the finish track starts, so only the results music
        // plays.
        SoundManager.Instance.BackgroundMusicStop();
        SoundManager.Instance.BackgroundMenuMusicStop();
        SoundManager.Instance.FinishMenuMusicPlay();

        // Keeps Update from filling the bar until FillStarsInStarsInfoCard sets the flag again.
        // Without this, a value left set by an earlier screen would start the filling at once.
        Variables.starsInfoInHighScoreOn = false;

        // All stars start hidden. The branches below re-show only those the restored fill has
        // reached.
        bigStars.finishBigStar1.SetActive(false);
        bigStars.finishBigStar2.SetActive(false);
        bigStars.finishBigStar3.SetActive(false);
        bigStars.finishBigStar4.SetActive(false);
        bigStars.finishBigStar5.SetActive(false);
	
        // In the tutorial the bar is restored, but no star is shown here. Once filling starts,
        // FillStarsInFinishMenuTutorial reveals any star whose threshold the bar already passes,
        // one per frame, with animation and sound.
        if (GeneralSettings.isTutorial == 0)
        {
            finishStars.fillAmount =
				GeneralSettings.fillAmountForStarsInTutorial;
        }
        else if (GeneralSettings.currentWorld == 0)
        {
            // Restores the fill saved for this level, so the bar resumes from the previous result
            // instead of from zero.
            finishStars.fillAmount =
				GeneralSettings.fillAmountForStarsByLevel [GeneralSettings.currentLevel];
            
            // These are separate ifs, not else-ifs, so every star up to the fill is shown; a
            // stored fill of 0.65 shows stars 1, 2 and 3. Stars shown here are already active, so
            // the fill methods skip them and don't rewrite the stars-won count for them.
            if (finishStars.fillAmount >= 0.2f)
            {
                bigStars.finishBigStar1.SetActive (true);
            }
            if (finishStars.fillAmount >= 0.4f)
            {
                bigStars.finishBigStar2.SetActive (true);
            }
            if (finishStars.fillAmount >= 0.6f)
            {
                bigStars.finishBigStar3.SetActive (true);
            }
            if (finishStars.fillAmount >= 0.8f)
            {
                bigStars.finishBigStar4.SetActive (true);
            }
            if (finishStars.fillAmount >= 1.0f)
            {
                bigStars.finishBigStar5.SetActive (true);
            }
        }
        else if (GeneralSettings.currentWorld == 1)
        {
            // World two restores from its own array indexed by world2CurrentLevel. A stored fill
            // of 1.0 passes all five checks and shows every star.
            finishStars.fillAmount =
				GeneralSettings.world2FillAmountForStarsByLevel [GeneralSettings.world2CurrentLevel];
            
            if (finishStars.fillAmount >= 0.2f)
            {
                bigStars.finishBigStar1.SetActive (true);
            }
            if (finishStars.fillAmount >= 0.4f)
            {
                bigStars.finishBigStar2.SetActive (true);
            }
            if (finishStars.fillAmount >= 0.6f)
            {
                bigStars.finishBigStar3.SetActive (true);
            }
            if (finishStars.fillAmount >= 0.8f)
            {
                bigStars.finishBigStar4.SetActive (true);
            }
            if (finishStars.fillAmount >= 1.0f)
            {
                bigStars.finishBigStar5.SetActive (true);
            }
        }
    }

    /// <summary>
    /// Drives the bar animation once per frame, but only while the shared flag is on.
    /// FillStarsInStarsInfoCard sets it and FinishHolderInHighScoreMenu clears it.
    /// </summary>
    private void Update()
    {
        if (Variables.starsInfoInHighScoreOn)
        {
            FillStarsInFinishMenu();
        }
    }

    /// <summary>
    /// Turning the flag off first freezes the bar and stops the per-frame copy of its fill into
    /// GeneralSettings, before the high-score step begins.
    /// </summary>
    public void FinishHolderInHighScoreMenu()
    {
        Variables.starsInfoInHighScoreOn = false;
        btnContinue.SetActive(false);

        CheckHighScore();
    }

    /// <summary>
    /// Uses a strict greater-than, so equalling the best is not a record: with a best of 5000 and a
    /// score of 5000, the high-score holder stays hidden and the points-won card appears. On a
    /// record only the high-score holder is activated; ShowPointsWonCard is not called from that
    /// branch. If isTutorial is nonzero and currentWorld is neither 0 nor 1, nothing is shown.
    /// </summary>
    private void CheckHighScore()
    {
        if (GeneralSettings.isTutorial == 0)
        {
            if (GeneralSettings.pointsSum > GeneralSettings.highScoreInTutorial)
            {
                highScoreAnimHolder.SetActive(true);
                // The tutorial best is kept only in GeneralSettings. SetPlayerPrefs returns early
                // for the tutorial, so this class never writes it to PlayerPrefs.
                GeneralSettings.highScoreInTutorial = GeneralSettings.pointsSum;
            }
            else
            {
                highScoreAnimHolder.SetActive(false);
                ShowPointsWonCard();
            }
        }
        else if (GeneralSettings.currentWorld == 0)
        {
            // A new world-one best replaces the level's entry in GeneralSettings. It reaches
            // PlayerPrefs only when ContinueBtn calls SetPlayerPrefs.
            if (GeneralSettings.pointsSum
				> GeneralSettings.highScoreInLevel [GeneralSettings.currentLevel])
            {
                highScoreAnimHolder.SetActive(true);
                GeneralSettings.highScoreInLevel [GeneralSettings.currentLevel] =
					GeneralSettings.pointsSum;
            }
            else
            {
                highScoreAnimHolder.SetActive(false);
                ShowPointsWonCard();
            }
        }
        else if (GeneralSettings.currentWorld == 1)
        {
            // World two compares world2PointsSum, not pointsSum, against its own per-level bests.
            if (GeneralSettings.world2PointsSum
				> GeneralSettings.world2HighScoreInLevel [GeneralSettings.world2CurrentLevel])
            {
                highScoreAnimHolder.SetActive(true);
                GeneralSettings.world2HighScoreInLevel [GeneralSettings.world2CurrentLevel] =
					GeneralSettings.world2PointsSum;
            }
            else
            {
                highScoreAnimHolder.SetActive(false);
                ShowPointsWonCard();
            }
        }
    }

    /// <summary>
    /// Shows the banner and fills in both texts, then activates the holder last, so the card never
    /// appears with stale text. ContinueBtn hides the banner again.
    /// </summary>
    public void ShowPointsWonCard()
    {
        BannerAndInterstital.Instance.ShowBanner();
        if (GeneralSettings.isTutorial == 0)
        {
            // The "##,#" format groups thousands and shows no decimals: 12345 becomes "12,345"
            // with the current culture's separator. Because every digit is optional, a score of 0
            // shows as an empty string after the label.
            pointsWonText.text = LanguageManager.pointsWon +
                GeneralSettings.pointsSum.ToString("##,#");
            
            // The tutorial has three thresholds, tested from lowest to highest, and the first one
            // not yet reached gives the distance. The comparison is strict, so points equal to a
            // threshold count as reached: with thresholds 1000 and 2500 and 1000 points, the text
            // shows 1,500.
            if (GeneralSettings.pointsTutorial
				< GeneralSettings.pointsForFirstStarTutorial)
            {
					pointsToNextStarFinish.text =
					LanguageManager.pointsToNextStar +
						(GeneralSettings.pointsForFirstStarTutorial -
							GeneralSettings.pointsTutorial).ToString ("##,#");
            }
            else if (GeneralSettings.pointsTutorial
				< GeneralSettings.pointsForSecondStarInTutorial)
            {
					pointsToNextStarFinish.text =
					LanguageManager.pointsToNextStar +
						(GeneralSettings.pointsForSecondStarInTutorial -
							GeneralSettings.pointsTutorial).ToString ("##,#");
            }
            else if (GeneralSettings.pointsTutorial
				< GeneralSettings.pointsForThirdStarInTutorial)
            {
					pointsToNextStarFinish.text =
					LanguageManager.pointsToNextStar +
						(GeneralSettings.pointsForThirdStarInTutorial -
							GeneralSettings.pointsTutorial).ToString ("##,#");
            }
            else
            {
                // Reached when the tutorial points are at or above the third threshold.
                pointsToNextStarFinish.text = LanguageManager.youWonAllStars;
            }
        }
        else if (GeneralSettings.currentWorld == 0)
        {
            pointsWonText.text = LanguageManager.pointsWon +
                GeneralSettings.pointsSum.ToString("##,#");
            
            // The distance comes from points[currentLevel], while the line above shows pointsSum.
            // With a first threshold of 1000, a second of 2500 and 1800 level points, the first
            // test fails, the second passes and the text shows 700.
            if (GeneralSettings.points [GeneralSettings.currentLevel]
				< GeneralSettings.pointsForFirstStarInLevel [GeneralSettings.currentLevel])
            {
					pointsToNextStarFinish.text =
					LanguageManager.pointsToNextStar +
						(GeneralSettings.pointsForFirstStarInLevel [GeneralSettings.currentLevel] -
							GeneralSettings.points [GeneralSettings.currentLevel]).ToString ("##,#");
            }
            else
                if (GeneralSettings.points [GeneralSettings.currentLevel]
				< GeneralSettings.pointsForSecondStarInLevel [GeneralSettings.currentLevel])
            {
					pointsToNextStarFinish.text =
					LanguageManager.pointsToNextStar +
						(GeneralSettings.pointsForSecondStarInLevel [GeneralSettings.currentLevel] -
							GeneralSettings.points [GeneralSettings.currentLevel]).ToString ("##,#");
            }
            else
                if (GeneralSettings.points [GeneralSettings.currentLevel]
				< GeneralSettings.pointsForThirdStarInLevel [GeneralSettings.currentLevel])
            {
					pointsToNextStarFinish.text =
					LanguageManager.pointsToNextStar +
						(GeneralSettings.pointsForThirdStarInLevel [GeneralSettings.currentLevel] -
							GeneralSettings.points [GeneralSettings.currentLevel]).ToString ("##,#");
            }
            else
                if (GeneralSettings.points [GeneralSettings.currentLevel]
				< GeneralSettings.pointsForFourthStarInLevel [GeneralSettings.currentLevel])
            {
					pointsToNextStarFinish.text =
					LanguageManager.pointsToNextStar +
						(GeneralSettings.pointsForFourthStarInLevel [GeneralSettings.currentLevel] -
							GeneralSettings.points [GeneralSettings.currentLevel]).ToString ("##,#");
            }
            else
                if (GeneralSettings.points [GeneralSettings.currentLevel]
				< GeneralSettings.pointsForFifthStarInLevel [GeneralSettings.currentLevel])
            {
					pointsToNextStarFinish.text =
					LanguageManager.pointsToNextStar +
						(GeneralSettings.pointsForFifthStarInLevel [GeneralSettings.currentLevel] -
							GeneralSettings.points [GeneralSettings.currentLevel]).ToString ("##,#");
            }
            else
            {
                // Reached when the level points are at or above the fifth threshold.
                pointsToNextStarFinish.text = LanguageManager.youWonAllStars;
            }
        }
        else if (GeneralSettings.currentWorld == 1)
        {
            pointsWonText.text = LanguageManager.pointsWon +
                GeneralSettings.world2PointsSum.ToString("##,#");
            
            // World two repeats the five-threshold chain using the world2 arrays indexed by
            // world2CurrentLevel.
            if (GeneralSettings.world2Points [GeneralSettings.world2CurrentLevel]
				< GeneralSettings.world2PointsForFirstStarInLevel [GeneralSettings.world2CurrentLevel])
            {
					pointsToNextStarFinish.text =
					LanguageManager.pointsToNextStar +
						(GeneralSettings.world2PointsForFirstStarInLevel [GeneralSettings.world2CurrentLevel] -
							GeneralSettings.world2Points [GeneralSettings.world2CurrentLevel]).ToString ("##,#");
            }
            else
                if (GeneralSettings.world2Points [GeneralSettings.world2CurrentLevel]
				< GeneralSettings.world2PointsForSecondStarInLevel [GeneralSettings.world2CurrentLevel])
            {
					pointsToNextStarFinish.text =
					LanguageManager.pointsToNextStar +
						(GeneralSettings.world2PointsForSecondStarInLevel [GeneralSettings.world2CurrentLevel] -
							GeneralSettings.world2Points [GeneralSettings.world2CurrentLevel]).ToString ("##,#");
            }
            else
                if (GeneralSettings.world2Points [GeneralSettings.world2CurrentLevel]
				< GeneralSettings.world2PointsForThirdStarInLevel [GeneralSettings.world2CurrentLevel])
            {
					pointsToNextStarFinish.text =
					LanguageManager.pointsToNextStar +
						(GeneralSettings.world2PointsForThirdStarInLevel [GeneralSettings.world2CurrentLevel] -
							GeneralSettings.world2Points [GeneralSettings.world2CurrentLevel]).ToString ("##,#");
            }
            else
                if (GeneralSettings.world2Points [GeneralSettings.world2CurrentLevel]
				< GeneralSettings.world2PointsForFourthStarInLevel [GeneralSettings.world2CurrentLevel])
            {
					pointsToNextStarFinish.text =
					LanguageManager.pointsToNextStar +
						(GeneralSettings.world2PointsForFourthStarInLevel [GeneralSettings.world2CurrentLevel] -
							GeneralSettings.world2Points [GeneralSettings.world2CurrentLevel]).ToString ("##,#");
            }
            else
                if (GeneralSettings.world2Points [GeneralSettings.world2CurrentLevel]
				< GeneralSettings.world2PointsForFifthStarInLevel [GeneralSettings.world2CurrentLevel])
            {
					pointsToNextStarFinish.text =
					LanguageManager.pointsToNextStar +
						(GeneralSettings.world2PointsForFifthStarInLevel [GeneralSettings.world2CurrentLevel] -
							GeneralSettings.world2Points [GeneralSettings.world2CurrentLevel]).ToString ("##,#");
            }
            else
            {
                pointsToNextStarFinish.text = LanguageManager.youWonAllStars;
            }
        }

        // Activated only after both texts are set.
        pointsWonAnimHolder.SetActive(true);
    }

    /// <summary>
    /// Only activates its holder. Nothing in this class calls it.
    /// </summary>
    public void ShowCoinsRewardCard()
    {
        coinsRewardAnimHolder.SetActive(true);
    }

    /// <summary>
    /// Only activates its holder. Nothing in this class calls it.
    /// </summary>
    public void ShowStarsInfoCard()
    {
        starsInfoAnimHolder.SetActive(true);
    }

    /// <summary>
    /// Setting this flag is what starts the bar filling in Update. It stays set until
    /// FinishHolderInHighScoreMenu clears it.
    /// </summary>
    public void FillStarsInStarsInfoCard()
    {
        Variables.starsInfoInHighScoreOn = true;
    }

    /// <summary>
    /// Runs one second after the bar settles, through Invoke, or directly every frame once points
    /// exceed the fifth threshold. Activating a holder that is already active shows nothing new.
    /// </summary>
    public void ShowNextStarInfo()
    {
        nextStarsAnimHolder.SetActive(true);
    }

    /// <summary>
    /// Tutorial runs return before anything is written or saved. ContinueBtn saves the tutorial
    /// flag itself. Save runs after whichever world method applies, and also when currentWorld is
    /// neither 0 nor 1.
    /// </summary>
    public void SetPlayerPrefs()
    {
        if (GeneralSettings.isTutorial == 0)
        {
            return;
        }
	
        if (GeneralSettings.currentWorld == 0)
        {
            SetPlayerPrefsWorldOne();
        }
        else if (GeneralSettings.currentWorld == 1)
        {
            SetPlayerPrefsWorldTwo();
        }

        PlayerPrefs.Save();
    }

    /// <summary>
    /// Each world-one index from 0 to 8 has its own four keys: stars won, bar fill, game number and
    /// best score. Any other index writes nothing. Keys are literal strings, so renaming one stores
    /// the value under a new entry and leaves the old entry in PlayerPrefs.
    /// </summary>
    private void SetPlayerPrefsWorldOne()
    {
        switch (GeneralSettings.currentLevel)
        {
            case 0:
			    PlayerPrefs.SetInt ("starsWonLevelOne", GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel]);
			    // This fill is the value FillStarsInFinishMenuWorldOne copied from the bar, and
			    // the same array entry is what the start coroutine restores the bar from.
			    PlayerPrefs.SetFloat ("fillAmountForStarsInLevelOne", GeneralSettings.fillAmountForStarsByLevel[GeneralSettings.currentLevel]);
			    PlayerPrefs.SetInt ("levelOneGameNumber", GeneralSettings.gameNumberInLevel [GeneralSettings.currentLevel]);
			    PlayerPrefs.SetInt ("highScoreInLevelOne", GeneralSettings.highScoreInLevel [GeneralSettings.currentLevel]);
                break;

            case 1:
			    PlayerPrefs.SetInt ("starsWonLevelTwo", GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel]);
			    PlayerPrefs.SetFloat ("fillAmountForStarsInLevelTwo", GeneralSettings.fillAmountForStarsByLevel[GeneralSettings.currentLevel]);
			    PlayerPrefs.SetInt ("levelTwoGameNumber", GeneralSettings.gameNumberInLevel [GeneralSettings.currentLevel]);
			    PlayerPrefs.SetInt ("highScoreInLevelTwo", GeneralSettings.highScoreInLevel [GeneralSettings.currentLevel]);
                break;

            case 2:
			    PlayerPrefs.SetInt ("starsWonLevelTwoTA", GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel]);
			    PlayerPrefs.SetFloat ("fillAmountForStarsInLevelTwoTA", GeneralSettings.fillAmountForStarsByLevel[GeneralSettings.currentLevel]);
			    PlayerPrefs.SetInt ("levelTwoTAGameNumber", GeneralSettings.gameNumberInLevel [GeneralSettings.currentLevel]);
			    PlayerPrefs.SetInt ("highScoreInLevelTwoTA", GeneralSettings.highScoreInLevel [GeneralSettings.currentLevel]);
                break;

            case 3:
			    PlayerPrefs.SetInt ("starsWonLevelThree", GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel]);
			    PlayerPrefs.SetFloat ("fillAmountForStarsInLevelThree", GeneralSettings.fillAmountForStarsByLevel[GeneralSettings.currentLevel]);
			    PlayerPrefs.SetInt ("levelThreeGameNumber", GeneralSettings.gameNumberInLevel [GeneralSettings.currentLevel]);
			    PlayerPrefs.SetInt ("highScoreInLevelThree", GeneralSettings.highScoreInLevel [GeneralSettings.currentLevel]);
                break;

            case 4:
			    PlayerPrefs.SetInt ("starsWonLevelThreeTA", GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel]);
			    PlayerPrefs.SetFloat ("fillAmountForStarsInLevelThreeTA", GeneralSettings.fillAmountForStarsByLevel[GeneralSettings.currentLevel]);
			    PlayerPrefs.SetInt ("levelThreeTAGameNumber", GeneralSettings.gameNumberInLevel [GeneralSettings.currentLevel]);
			    PlayerPrefs.SetInt ("highScoreInLevelThreeTA", GeneralSettings.highScoreInLevel [GeneralSettings.currentLevel]);
                break;

            case 5:
			    PlayerPrefs.SetInt ("starsWonLevelFour", GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel]);
			    PlayerPrefs.SetFloat ("fillAmountForStarsInLevelFour", GeneralSettings.fillAmountForStarsByLevel[GeneralSettings.currentLevel]);
			    PlayerPrefs.SetInt ("levelFourGameNumber", GeneralSettings.gameNumberInLevel [GeneralSettings.currentLevel]);
			    PlayerPrefs.SetInt ("highScoreInLevelFour", GeneralSettings.highScoreInLevel [GeneralSettings.currentLevel]);
                break;

            case 6:
			    PlayerPrefs.SetInt ("starsWonLevelFourTA", GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel]);
			    PlayerPrefs.SetFloat ("fillAmountForStarsInLevelFourTA", GeneralSettings.fillAmountForStarsByLevel[GeneralSettings.currentLevel]);
			    PlayerPrefs.SetInt ("levelFourTAGameNumber", GeneralSettings.gameNumberInLevel [GeneralSettings.currentLevel]);
			    PlayerPrefs.SetInt ("highScoreInLevelFourTA", GeneralSettings.highScoreInLevel [GeneralSettings.currentLevel]);
                break;

            case 7:
			    PlayerPrefs.SetInt ("starsWonLevelFive", GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel]);
			    PlayerPrefs.SetFloat ("fillAmountForStarsInLevelFive", GeneralSettings.fillAmountForStarsByLevel[GeneralSettings.currentLevel]);
			    PlayerPrefs.SetInt ("levelFiveGameNumber", GeneralSettings.gameNumberInLevel [GeneralSettings.currentLevel]);
			    PlayerPrefs.SetInt ("highScoreInLevelFive", GeneralSettings.highScoreInLevel [GeneralSettings.currentLevel]);
                break;

            case 8:
			    PlayerPrefs.SetInt ("starsWonLevelFiveTA", GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel]);
			    PlayerPrefs.SetFloat ("fillAmountForStarsInLevelFiveTA", GeneralSettings.fillAmountForStarsByLevel[GeneralSettings.currentLevel]);
			    PlayerPrefs.SetInt ("levelFiveTAGameNumber", GeneralSettings.gameNumberInLevel [GeneralSettings.currentLevel]);
			    PlayerPrefs.SetInt ("highScoreInLevelFiveTA", GeneralSettings.highScoreInLevel [GeneralSettings.currentLevel]);
                break;
        }
    }

    /// <summary>
    /// Each world-two index from 0 to 9 writes the same four kinds of value, in a different order.
    /// The order doesn't matter, because SetPlayerPrefs saves them all together afterwards.
    /// </summary>
    private void SetPlayerPrefsWorldTwo()
    {
        switch (GeneralSettings.world2CurrentLevel)
        {
            case 0:
			    // Index 0 of world two uses keys containing Six, so world-two keys never coincide
			    // with world-one keys for the same index.
			    PlayerPrefs.SetInt ("levelSixGameNumber",
				    GeneralSettings.world2GameNumberInLevel [GeneralSettings.world2CurrentLevel]);
			    PlayerPrefs.SetInt ("starsWonLevelSix",
				    GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel]);
			    PlayerPrefs.SetInt ("highScoreInLevelSix",
				    GeneralSettings.world2HighScoreInLevel [GeneralSettings.world2CurrentLevel]);
			    PlayerPrefs.SetFloat ("fillAmountForStarsInLevelSix",
				    GeneralSettings.world2FillAmountForStarsByLevel [GeneralSettings.world2CurrentLevel]);
                break;

            case 1:
			    PlayerPrefs.SetInt ("levelSixTAGameNumber",
				    GeneralSettings.world2GameNumberInLevel [GeneralSettings.world2CurrentLevel]);
			    PlayerPrefs.SetInt ("starsWonLevelSixTA",
				    GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel]);
			    PlayerPrefs.SetInt ("highScoreInLevelSixTA",
				    GeneralSettings.world2HighScoreInLevel [GeneralSettings.world2CurrentLevel]);
			    PlayerPrefs.SetFloat ("fillAmountForStarsInLevelSixTA",
				    GeneralSettings.world2FillAmountForStarsByLevel [GeneralSettings.world2CurrentLevel]);
                break;

            case 2:
			    PlayerPrefs.SetInt ("levelSevenGameNumber",
				    GeneralSettings.world2GameNumberInLevel [GeneralSettings.world2CurrentLevel]);
			    PlayerPrefs.SetInt ("starsWonLevelSeven",
				    GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel]);
			    PlayerPrefs.SetInt ("highScoreInLevelSeven",
				    GeneralSettings.world2HighScoreInLevel [GeneralSettings.world2CurrentLevel]);
			    PlayerPrefs.SetFloat ("fillAmountForStarsInLevelSeven",
				    GeneralSettings.world2FillAmountForStarsByLevel [GeneralSettings.world2CurrentLevel]);
                break;

            case 3:
			    PlayerPrefs.SetInt ("levelSevenTAGameNumber",
				    GeneralSettings.world2GameNumberInLevel [GeneralSettings.world2CurrentLevel]);
			    PlayerPrefs.SetInt ("starsWonLevelSevenTA",
				    GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel]);
			    PlayerPrefs.SetInt ("highScoreInLevelSevenTA",
				    GeneralSettings.world2HighScoreInLevel [GeneralSettings.world2CurrentLevel]);
			    PlayerPrefs.SetFloat ("fillAmountForStarsInLevelSevenTA",
				    GeneralSettings.world2FillAmountForStarsByLevel [GeneralSettings.world2CurrentLevel]);
                break;

            case 4:
			    PlayerPrefs.SetInt ("levelEightGameNumber",
				    GeneralSettings.world2GameNumberInLevel [GeneralSettings.world2CurrentLevel]);
			    PlayerPrefs.SetInt ("starsWonLevelEight",
				    GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel]);
			    PlayerPrefs.SetInt ("highScoreInLevelEight",
				    GeneralSettings.world2HighScoreInLevel [GeneralSettings.world2CurrentLevel]);
			    PlayerPrefs.SetFloat ("fillAmountForStarsInLevelEight",
				    GeneralSettings.world2FillAmountForStarsByLevel [GeneralSettings.world2CurrentLevel]);
                break;

            case 5:
			    PlayerPrefs.SetInt ("levelEightTAGameNumber",
				    GeneralSettings.world2GameNumberInLevel [GeneralSettings.world2CurrentLevel]);
			    PlayerPrefs.SetInt ("starsWonLevelEightTA",
				    GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel]);
			    PlayerPrefs.SetInt ("highScoreInLevelEightTA",
				    GeneralSettings.world2HighScoreInLevel [GeneralSettings.world2CurrentLevel]);
			    PlayerPrefs.SetFloat ("fillAmountForStarsInLevelEightTA",
				    GeneralSettings.world2FillAmountForStarsByLevel [GeneralSettings.world2CurrentLevel]);
                break;

            case 6:
			    PlayerPrefs.SetInt ("levelNineGameNumber",
				    GeneralSettings.world2GameNumberInLevel [GeneralSettings.world2CurrentLevel]);
			    PlayerPrefs.SetInt ("starsWonLevelNine",
				    GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel]);
			    PlayerPrefs.SetInt ("highScoreInLevelNine",
				    GeneralSettings.world2HighScoreInLevel [GeneralSettings.world2CurrentLevel]);
			    PlayerPrefs.SetFloat ("fillAmountForStarsInLevelNine",
				    GeneralSettings.world2FillAmountForStarsByLevel [GeneralSettings.world2CurrentLevel]);
                break;

            case 7:
			    PlayerPrefs.SetInt ("levelNineTAGameNumber",
				    GeneralSettings.world2GameNumberInLevel [GeneralSettings.world2CurrentLevel]);
			    PlayerPrefs.SetInt ("starsWonLevelNineTA",
				    GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel]);
			    PlayerPrefs.SetInt ("highScoreInLevelNineTA",
				    GeneralSettings.world2HighScoreInLevel [GeneralSettings.world2CurrentLevel]);
			    PlayerPrefs.SetFloat ("fillAmountForStarsInLevelNineTA",
				    GeneralSettings.world2FillAmountForStarsByLevel [GeneralSettings.world2CurrentLevel]);
                break;

            case 8:
			    PlayerPrefs.SetInt ("levelTenGameNumber",
				    GeneralSettings.world2GameNumberInLevel [GeneralSettings.world2CurrentLevel]);
			    PlayerPrefs.SetInt ("starsWonLevelTen",
				    GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel]);
			    PlayerPrefs.SetInt ("highScoreInLevelTen",
				    GeneralSettings.world2HighScoreInLevel [GeneralSettings.world2CurrentLevel]);
			    PlayerPrefs.SetFloat ("fillAmountForStarsInLevelTen",
				    GeneralSettings.world2FillAmountForStarsByLevel [GeneralSettings.world2CurrentLevel]);
                break;

            case 9:
			    PlayerPrefs.SetInt ("levelTenTAGameNumber",
				    GeneralSettings.world2GameNumberInLevel [GeneralSettings.world2CurrentLevel]);
			    PlayerPrefs.SetInt ("starsWonLevelTenTA",
				    GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel]);
			    PlayerPrefs.SetInt ("highScoreInLevelTenTA",
				    GeneralSettings.world2HighScoreInLevel [GeneralSettings.world2CurrentLevel]);
			    PlayerPrefs.SetFloat ("fillAmountForStarsInLevelTenTA",
				    GeneralSettings.world2FillAmountForStarsByLevel [GeneralSettings.world2CurrentLevel]);
                break;
        }
    }

    /// <summary>
    /// The tutorial check comes first, so in the tutorial currentWorld is never consulted. If
    /// isTutorial is nonzero and the world is neither 0 nor 1, the bar doesn't move.
    /// </summary>
    private void FillStarsInFinishMenu()
    {
        if (GeneralSettings.isTutorial == 0)
        {
            FillStarsInFinishMenuTutorial();
        }
        else
            if (GeneralSettings.currentWorld == 0)
        {
            FillStarsInFinishMenuWorldOne();
        }
        else
            if (GeneralSettings.currentWorld == 1)
        {
            FillStarsInFinishMenuWorldTwo();
        }
    }

    /// <summary>
    /// Each frame maps the tutorial points to a target fill and moves the bar toward it at 0.1 per
    /// second, so filling from 0 to 0.6 takes about six seconds. Unlike the world methods, this one
    /// never copies the bar back into GeneralSettings, so the stored tutorial fill stays as it was.
    /// </summary>
    private void FillStarsInFinishMenuTutorial()
    {
        if (GeneralSettings.pointsTutorial <= GeneralSettings.pointsForFirstStarTutorial)
        {
            // First band, from 0 to 0.2: with a first threshold of 1000 and 500 points, the target
            // is 500 / 1000 * 0.2 = 0.1.
            newFillAmount =
				(float)GeneralSettings.pointsTutorial /
			(float)GeneralSettings.pointsForFirstStarTutorial * 0.2f;
            
            // The check comes before the add, so the bar can pass the target by one frame's step,
            // about 0.0016 at 60 frames per second. Once it is above the target, the else branch
            // schedules the next-star card.
            if (finishStars.fillAmount <= newFillAmount)
            {
                finishStars.fillAmount += .1f * Time.deltaTime;
                
                // In this else-if chain at most one star appears per frame. A star that is already
                // active is skipped, so its animation, sound and count don't repeat.
                if (finishStars.fillAmount >= .2f &&
                    !bigStars.finishBigStar1.activeInHierarchy)
                {
                    bigStars.finishBigStar1.SetActive(true);
                    bigStarsAnims.bigStar1AnimationHolder.Play();
                    // The tutorial star count is set at each reveal, so it ends at the highest
                    // star revealed while filling.
                    GeneralSettings.starsWonInTutorial = 1;
                    SoundManager.Instance.SoundWinStarPlay();
                }
            }
            else
            {
                if (!invokeNextStar)
                {
                    // Inside the guard the toggle always sets the latch to true, so
                    // ShowNextStarInfo is queued once, one second after the bar settles.
                    Invoke("ShowNextStarInfo", 1);
                    invokeNextStar = !invokeNextStar;
                }
            }
        }
        else if (GeneralSettings.pointsTutorial <= GeneralSettings.pointsForSecondStarInTutorial)
        {
            // Second band, from 0.2 to 0.4: with thresholds 1000 and 2500 and 1750 points, the
            // target is (750 / 1500) * 0.2 + 0.2 = 0.3.
            newFillAmount =
				((float)GeneralSettings.pointsTutorial - (float)GeneralSettings.pointsForFirstStarTutorial) /
			((float)GeneralSettings.pointsForSecondStarInTutorial - (float)GeneralSettings.pointsForFirstStarTutorial) * 0.2f +
            0.2f;
            
            if (finishStars.fillAmount <= newFillAmount)
            {
                finishStars.fillAmount += .1f * Time.deltaTime;
                
                // Lower stars are checked again in every band, so a star whose threshold the bar
                // crosses is still revealed when filling starts below it.
                if (finishStars.fillAmount >= .2f &&
                    !bigStars.finishBigStar1.activeInHierarchy)
                {
                    bigStars.finishBigStar1.SetActive(true);
                    bigStarsAnims.bigStar1AnimationHolder.Play();
                    GeneralSettings.starsWonInTutorial = 1;
                    SoundManager.Instance.SoundWinStarPlay();
                }
                else if (finishStars.fillAmount >= .4f &&
                         !bigStars.finishBigStar2.activeInHierarchy)
                {
                    bigStars.finishBigStar2.SetActive(true);
                    bigStarsAnims.bigStar2AnimationHolder.Play();
                    GeneralSettings.starsWonInTutorial = 2;
                    SoundManager.Instance.SoundWinStarPlay();
                }
            }
            else
            {
                if (!invokeNextStar)
                {
                    Invoke("ShowNextStarInfo", 1);
                    invokeNextStar = !invokeNextStar;
                }
            }
        }
        else
        {
            // This is the third band, based at 0.4. The tutorial has only three bands, so points
            // above pointsForThirdStarInTutorial fill the bar to the top of this band.
            newFillAmount = Mathf.Min(
				((float)GeneralSettings.pointsTutorial - (float)GeneralSettings.pointsForSecondStarInTutorial) /
			((float)GeneralSettings.pointsForThirdStarInTutorial - (float)GeneralSettings.pointsForSecondStarInTutorial) * 0.2f +
            0.4f, 0.6f);
            
            if (finishStars.fillAmount <= newFillAmount)
            {
                finishStars.fillAmount += .1f * Time.deltaTime;
                
                if (finishStars.fillAmount >= .2f &&
                    !bigStars.finishBigStar1.activeInHierarchy)
                {
                    bigStars.finishBigStar1.SetActive(true);
                    bigStarsAnims.bigStar1AnimationHolder.Play();
                    GeneralSettings.starsWonInTutorial = 1;
                    SoundManager.Instance.SoundWinStarPlay();
                }
                else if (finishStars.fillAmount >= .4f &&
                         !bigStars.finishBigStar2.activeInHierarchy)
                {
                    bigStars.finishBigStar2.SetActive(true);
                    bigStarsAnims.bigStar2AnimationHolder.Play();
                    GeneralSettings.starsWonInTutorial = 2;
                    SoundManager.Instance.SoundWinStarPlay();
                }
                else if (finishStars.fillAmount >= .6f &&
                         !bigStars.finishBigStar3.activeInHierarchy)
                {
                    // With the cap at 0.6, the third star is the last one the tutorial bar can
                    // reveal.
                    bigStars.finishBigStar3.SetActive(true);
                    bigStarsAnims.bigStar3AnimationHolder.Play();
                    GeneralSettings.starsWonInTutorial = 3;
                    SoundManager.Instance.SoundWinStarPlay();
                }
            }
            else
            {
                if (!invokeNextStar)
                {
                    Invoke("ShowNextStarInfo", 1);
                    invokeNextStar = !invokeNextStar;
                }
            }
        }
    }

    /// <summary>
    /// World one has five bands. Each band's target is its base (0, 0.2, 0.4, 0.6 or 0.8) plus the
    /// fraction of the way between the two thresholds times 0.2. The final statement copies the bar
    /// into the level's stored fill every frame.
    /// </summary>
    private void FillStarsInFinishMenuWorldOne()
    {
        if (GeneralSettings.points [GeneralSettings.currentLevel]
			<= GeneralSettings.pointsForFirstStarInLevel [GeneralSettings.currentLevel])
        {
            // With a first threshold of 2000 and 500 points, the target is 500 / 2000 * 0.2 =
            // 0.05.
            newFillAmount =
				(float)GeneralSettings.points [GeneralSettings.currentLevel] /
			(float)GeneralSettings.pointsForFirstStarInLevel [GeneralSettings.currentLevel] * 0.2f;
            
            if (finishStars.fillAmount <= newFillAmount)
            {
                finishStars.fillAmount += .1f * Time.deltaTime;
                
                if (finishStars.fillAmount >= .2f &&
                    !bigStars.finishBigStar1.activeInHierarchy)
                {
                    bigStars.finishBigStar1.SetActive(true);
                    bigStarsAnims.bigStar1AnimationHolder.Play();
                    // The level's stars-won entry takes the number of each star as it is revealed.
                    // Stars restored by the start coroutine keep whatever count was stored before.
                    GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel] = 1;
                    SoundManager.Instance.SoundWinStarPlay();
                }
            }
            else
            {
                if (!invokeNextStar)
                {
                    Invoke("ShowNextStarInfo", 1);
                    invokeNextStar = !invokeNextStar;
                }
            }
        }
        else if (GeneralSettings.points [GeneralSettings.currentLevel]
            <= GeneralSettings.pointsForSecondStarInLevel [GeneralSettings.currentLevel])
        {
            // With thresholds 2000 and 4000 and 3000 points, the target is (1000 / 2000) * 0.2 +
            // 0.2 = 0.3.
            newFillAmount =
				((float)GeneralSettings.points [GeneralSettings.currentLevel] -
					(float)GeneralSettings.pointsForFirstStarInLevel [GeneralSettings.currentLevel]) /
			((float)GeneralSettings.pointsForSecondStarInLevel [GeneralSettings.currentLevel] -
					(float)GeneralSettings.pointsForFirstStarInLevel [GeneralSettings.currentLevel]) * 0.2f + 0.2f;
            
            if (finishStars.fillAmount <= newFillAmount)
            {
                finishStars.fillAmount += .1f * Time.deltaTime;
                
                if (finishStars.fillAmount >= .2f &&
                    !bigStars.finishBigStar1.activeInHierarchy)
                {
                    bigStars.finishBigStar1.SetActive(true);
                    bigStarsAnims.bigStar1AnimationHolder.Play();
                    GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel] = 1;
                    SoundManager.Instance.SoundWinStarPlay();
                }
                else if (finishStars.fillAmount >= .4f &&
                         !bigStars.finishBigStar2.activeInHierarchy)
                {
                    bigStars.finishBigStar2.SetActive(true);
                    bigStarsAnims.bigStar2AnimationHolder.Play();
                    GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel] = 2;
                    SoundManager.Instance.SoundWinStarPlay();
                }
            }
            else
            {
                if (!invokeNextStar)
                {
                    Invoke("ShowNextStarInfo", 1);
                    invokeNextStar = !invokeNextStar;
                }
            }
        }
        else if (GeneralSettings.points [GeneralSettings.currentLevel]
            <= GeneralSettings.pointsForThirdStarInLevel [GeneralSettings.currentLevel])
        {
            // With thresholds 4000 and 7000 and 5500 points, the target is (1500 / 3000) * 0.2 +
            // 0.4 = 0.5.
            newFillAmount =
				((float)GeneralSettings.points [GeneralSettings.currentLevel] -
					(float)GeneralSettings.pointsForSecondStarInLevel [GeneralSettings.currentLevel]) /
			((float)GeneralSettings.pointsForThirdStarInLevel [GeneralSettings.currentLevel] -
					(float)GeneralSettings.pointsForSecondStarInLevel [GeneralSettings.currentLevel]) * 0.2f + 0.4f;
            
            if (finishStars.fillAmount <= newFillAmount)
            {
                finishStars.fillAmount += .1f * Time.deltaTime;
                
                if (finishStars.fillAmount >= .2f &&
                    !bigStars.finishBigStar1.activeInHierarchy)
                {
                    bigStars.finishBigStar1.SetActive(true);
                    bigStarsAnims.bigStar1AnimationHolder.Play();
                    GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel] = 1;
                    SoundManager.Instance.SoundWinStarPlay();
                }
                else if (finishStars.fillAmount >= .4f &&
                         !bigStars.finishBigStar2.activeInHierarchy)
                {
                    bigStars.finishBigStar2.SetActive(true);
                    bigStarsAnims.bigStar2AnimationHolder.Play();
                    GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel] = 2;
                    SoundManager.Instance.SoundWinStarPlay();
                }
                else if (finishStars.fillAmount >= .6f &&
                         !bigStars.finishBigStar3.activeInHierarchy)
                {
                    bigStars.finishBigStar3.SetActive(true);
                    bigStarsAnims.bigStar3AnimationHolder.Play();
                    GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel] = 3;
                    SoundManager.Instance.SoundWinStarPlay();
                }
            }
            else
            {
                if (!invokeNextStar)
                {
                    Invoke("ShowNextStarInfo", 1);
                    invokeNextStar = !invokeNextStar;
                }
            }
        }
        else if (GeneralSettings.points [GeneralSettings.currentLevel]
            <= GeneralSettings.pointsForFourthStarInLevel [GeneralSettings.currentLevel])
        {
            // Fourth band, from 0.6 to 0.8: with thresholds 7000 and 10000 and 7600 points, the
            // target is (600 / 3000) * 0.2 + 0.6 = 0.64.
            newFillAmount =
				((float)GeneralSettings.points [GeneralSettings.currentLevel] -
					(float)GeneralSettings.pointsForThirdStarInLevel [GeneralSettings.currentLevel]) /
			((float)GeneralSettings.pointsForFourthStarInLevel [GeneralSettings.currentLevel] -
					(float)GeneralSettings.pointsForThirdStarInLevel [GeneralSettings.currentLevel]) * 0.2f + 0.6f;
            
            if (finishStars.fillAmount <= newFillAmount)
            {
                finishStars.fillAmount += .1f * Time.deltaTime;
                
                if (finishStars.fillAmount >= .2f &&
                    !bigStars.finishBigStar1.activeInHierarchy)
                {
                    bigStars.finishBigStar1.SetActive(true);
                    bigStarsAnims.bigStar1AnimationHolder.Play();
                    GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel] = 1;
                    SoundManager.Instance.SoundWinStarPlay();
                }
                else if (finishStars.fillAmount >= .4f &&
                         !bigStars.finishBigStar2.activeInHierarchy)
                {
                    bigStars.finishBigStar2.SetActive(true);
                    bigStarsAnims.bigStar2AnimationHolder.Play();
                    GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel] = 2;
                    SoundManager.Instance.SoundWinStarPlay();
                }
                else if (finishStars.fillAmount >= .6f &&
                         !bigStars.finishBigStar3.activeInHierarchy)
                {
                    bigStars.finishBigStar3.SetActive(true);
                    bigStarsAnims.bigStar3AnimationHolder.Play();
                    GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel] = 3;
                    SoundManager.Instance.SoundWinStarPlay();
                }
                else if (finishStars.fillAmount >= .8f &&
                         !bigStars.finishBigStar4.activeInHierarchy)
                {
                    bigStars.finishBigStar4.SetActive(true);
                    bigStarsAnims.bigStar4AnimationHolder.Play();
                    GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel] = 4;
                    SoundManager.Instance.SoundWinStarPlay();
                }
            }
            else
            {
                if (!invokeNextStar)
                {
                    Invoke("ShowNextStarInfo", 1);
                    invokeNextStar = !invokeNextStar;
                }
            }
        }
        else if (GeneralSettings.points [GeneralSettings.currentLevel]
            <= GeneralSettings.pointsForFifthStarInLevel [GeneralSettings.currentLevel])
        {
            // Fifth band, from 0.8 to 1.0: with thresholds 10000 and 14000 and 14000 points, the
            // target is exactly 1.0.
            newFillAmount =
				((float)GeneralSettings.points [GeneralSettings.currentLevel] -
					(float)GeneralSettings.pointsForFourthStarInLevel [GeneralSettings.currentLevel]) /
			((float)GeneralSettings.pointsForFifthStarInLevel [GeneralSettings.currentLevel] -
					(float)GeneralSettings.pointsForFourthStarInLevel [GeneralSettings.currentLevel]) * 0.2f + 0.8f;
            
            // This band uses a strict less-than. With a target of 1.0, the clamped bar stops at
            // exactly 1, so the test fails and the else branch can schedule the next-star card.
            // With less-or-equal the bar would stay in this branch for good.
            if (finishStars.fillAmount < newFillAmount)
            {
                finishStars.fillAmount += .1f * Time.deltaTime;
                
                if (finishStars.fillAmount >= .2f &&
                    !bigStars.finishBigStar1.activeInHierarchy)
                {
                    bigStars.finishBigStar1.SetActive(true);
                    bigStarsAnims.bigStar1AnimationHolder.Play();
                    GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel] = 1;
                    SoundManager.Instance.SoundWinStarPlay();
                }
                else if (finishStars.fillAmount >= .4f &&
                         !bigStars.finishBigStar2.activeInHierarchy)
                {
                    bigStars.finishBigStar2.SetActive(true);
                    bigStarsAnims.bigStar2AnimationHolder.Play();
                    GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel] = 2;
                    SoundManager.Instance.SoundWinStarPlay();
                }
                else if (finishStars.fillAmount >= .6f &&
                         !bigStars.finishBigStar3.activeInHierarchy)
                {
                    bigStars.finishBigStar3.SetActive(true);
                    bigStarsAnims.bigStar3AnimationHolder.Play();
                    GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel] = 3;
                    SoundManager.Instance.SoundWinStarPlay();
                }
                else if (finishStars.fillAmount >= .8f &&
                         !bigStars.finishBigStar4.activeInHierarchy)
                {
                    bigStars.finishBigStar4.SetActive(true);
                    bigStarsAnims.bigStar4AnimationHolder.Play();
                    GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel] = 4;
                    SoundManager.Instance.SoundWinStarPlay();
                }
                else if (finishStars.fillAmount >= 1f &&
                         !bigStars.finishBigStar5.activeInHierarchy)
                {
                    bigStars.finishBigStar5.SetActive(true);
                    bigStarsAnims.bigStar5AnimationHolder.Play();
                    GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel] = 5;
                    SoundManager.Instance.SoundWinStarPlay();
                }
            }
            else
            {
                if (!invokeNextStar)
                {
                    Invoke("ShowNextStarInfo", 1);
                    invokeNextStar = !invokeNextStar;
                }
            }
        }
        else if (GeneralSettings.points [GeneralSettings.currentLevel]
            > GeneralSettings.pointsForFifthStarInLevel [GeneralSettings.currentLevel])
        {
            finishStars.fillAmount += .1f * Time.deltaTime;
            
            if (finishStars.fillAmount >= .2f &&
                !bigStars.finishBigStar1.activeInHierarchy)
            {
                bigStars.finishBigStar1.SetActive(true);
                bigStarsAnims.bigStar1AnimationHolder.Play();
                GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel] = 1;
                SoundManager.Instance.SoundWinStarPlay();
            }
            else if (finishStars.fillAmount >= .4f &&
                     !bigStars.finishBigStar2.activeInHierarchy)
            {
                bigStars.finishBigStar2.SetActive(true);
                bigStarsAnims.bigStar2AnimationHolder.Play();
                GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel] = 2;
                SoundManager.Instance.SoundWinStarPlay();
            }
            else if (finishStars.fillAmount >= .6f &&
                     !bigStars.finishBigStar3.activeInHierarchy)
            {
                bigStars.finishBigStar3.SetActive(true);
                bigStarsAnims.bigStar3AnimationHolder.Play();
                GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel] = 3;
                SoundManager.Instance.SoundWinStarPlay();
            }
            else if (finishStars.fillAmount >= .8f &&
                     !bigStars.finishBigStar4.activeInHierarchy)
            {
                bigStars.finishBigStar4.SetActive(true);
                bigStarsAnims.bigStar4AnimationHolder.Play();
                GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel] = 4;
                SoundManager.Instance.SoundWinStarPlay();
            }
            else if (finishStars.fillAmount >= 1f &&
                     !bigStars.finishBigStar5.activeInHierarchy)
            {
                bigStars.finishBigStar5.SetActive(true);
                bigStarsAnims.bigStar5AnimationHolder.Play();
                GeneralSettings.starsWonInLevel [GeneralSettings.currentLevel] = 5;
                SoundManager.Instance.SoundWinStarPlay();
            } 

            // Called directly on every frame of this branch, so the card appears at once, without
            // the one-second delay or the latch.
            ShowNextStarInfo();
        }
        // Runs on every frame the filling is on, including after the bar settles. The fill later
        // saved by SetPlayerPrefs is therefore the shown value, overshoot included.
        GeneralSettings.fillAmountForStarsByLevel [GeneralSettings.currentLevel] =
			finishStars.fillAmount;
    }

    /// <summary>
    /// Same band logic as world one, but it reads the world2 points and thresholds at
    /// world2CurrentLevel. It writes world2StarsWonInLevel and world2FillAmountForStarsByLevel.
    /// </summary>
    private void FillStarsInFinishMenuWorldTwo()
    {
        if (GeneralSettings.world2Points [GeneralSettings.world2CurrentLevel]
			<= GeneralSettings.world2PointsForFirstStarInLevel [GeneralSettings.world2CurrentLevel])
        {
            // With a first threshold of 800 and 200 points, the target is 200 / 800 * 0.2 = 0.05.
            newFillAmount =
				(float)GeneralSettings.world2Points [GeneralSettings.world2CurrentLevel] /
			(float)GeneralSettings.world2PointsForFirstStarInLevel [GeneralSettings.world2CurrentLevel] * 0.2f;
            
            if (finishStars.fillAmount <= newFillAmount)
            {
                finishStars.fillAmount += .1f * Time.deltaTime;
                
                if (finishStars.fillAmount >= .2f &&
                    !bigStars.finishBigStar1.activeInHierarchy)
                {
                    bigStars.finishBigStar1.SetActive(true);
                    bigStarsAnims.bigStar1AnimationHolder.Play();
                    GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel] = 1;
                    SoundManager.Instance.SoundWinStarPlay();
                }
            }
            else
            {
                if (!invokeNextStar)
                {
                    Invoke("ShowNextStarInfo", 1);
                    invokeNextStar = !invokeNextStar;
                }
            }
        }
        else if (GeneralSettings.world2Points [GeneralSettings.world2CurrentLevel]
			<= GeneralSettings.world2PointsForSecondStarInLevel [GeneralSettings.world2CurrentLevel])
        {
            // With thresholds 800 and 2000 and 1400 points, the target is (600 / 1200) * 0.2 + 0.2
            // = 0.3.
            newFillAmount =
				((float)GeneralSettings.world2Points [GeneralSettings.world2CurrentLevel] -
					(float)GeneralSettings.world2PointsForFirstStarInLevel [GeneralSettings.world2CurrentLevel]) /
			((float)GeneralSettings.world2PointsForSecondStarInLevel [GeneralSettings.world2CurrentLevel] -
					(float)GeneralSettings.world2PointsForFirstStarInLevel [GeneralSettings.world2CurrentLevel]) * 0.2f + 0.2f;
            
            if (finishStars.fillAmount <= newFillAmount)
            {
                finishStars.fillAmount += .1f * Time.deltaTime;
                
                if (finishStars.fillAmount >= .2f &&
                    !bigStars.finishBigStar1.activeInHierarchy)
                {
                    bigStars.finishBigStar1.SetActive(true);
                    bigStarsAnims.bigStar1AnimationHolder.Play();
                    GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel] = 1;
                    SoundManager.Instance.SoundWinStarPlay();
                }
                else if (finishStars.fillAmount >= .4f &&
                         !bigStars.finishBigStar2.activeInHierarchy)
                {
                    bigStars.finishBigStar2.SetActive(true);
                    bigStarsAnims.bigStar2AnimationHolder.Play();
                    GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel] = 2;
                    SoundManager.Instance.SoundWinStarPlay();
                }
            }
            else
            {
                if (!invokeNextStar)
                {
                    Invoke("ShowNextStarInfo", 1);
                    invokeNextStar = !invokeNextStar;
                }
            }
        }
        else if (GeneralSettings.world2Points [GeneralSettings.world2CurrentLevel]
            <= GeneralSettings.world2PointsForThirdStarInLevel [GeneralSettings.world2CurrentLevel])
        {
            // Third band, based at 0.4: points halfway between the second and third thresholds
            // give a target of 0.5.
            newFillAmount =
				((float)GeneralSettings.world2Points [GeneralSettings.world2CurrentLevel] -
					(float)GeneralSettings.world2PointsForSecondStarInLevel [GeneralSettings.world2CurrentLevel]) /
			((float)GeneralSettings.world2PointsForThirdStarInLevel [GeneralSettings.world2CurrentLevel] -
					(float)GeneralSettings.world2PointsForSecondStarInLevel [GeneralSettings.world2CurrentLevel]) * 0.2f + 0.4f;
            
            if (finishStars.fillAmount <= newFillAmount)
            {
                finishStars.fillAmount += .1f * Time.deltaTime;
                
                if (finishStars.fillAmount >= .2f &&
                    !bigStars.finishBigStar1.activeInHierarchy)
                {
                    bigStars.finishBigStar1.SetActive(true);
                    bigStarsAnims.bigStar1AnimationHolder.Play();
                    GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel] = 1;
                    SoundManager.Instance.SoundWinStarPlay();
                }
                else if (finishStars.fillAmount >= .4f &&
                         !bigStars.finishBigStar2.activeInHierarchy)
                {
                    bigStars.finishBigStar2.SetActive(true);
                    bigStarsAnims.bigStar2AnimationHolder.Play();
                    GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel] = 2;
                    SoundManager.Instance.SoundWinStarPlay();
                }
                else if (finishStars.fillAmount >= .6f &&
                         !bigStars.finishBigStar3.activeInHierarchy)
                {
                    bigStars.finishBigStar3.SetActive(true);
                    bigStarsAnims.bigStar3AnimationHolder.Play();
                    GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel] = 3;
                    SoundManager.Instance.SoundWinStarPlay();
                }
            }
            else
            {
                if (!invokeNextStar)
                {
                    Invoke("ShowNextStarInfo", 1);
                    invokeNextStar = !invokeNextStar;
                }
            }
        }
        else if (GeneralSettings.world2Points [GeneralSettings.world2CurrentLevel]
            <= GeneralSettings.world2PointsForFourthStarInLevel [GeneralSettings.world2CurrentLevel])
        {
            // Fourth band, based at 0.6: points a quarter of the way from the third to the fourth
            // threshold give 0.65.
            newFillAmount =
				((float)GeneralSettings.world2Points [GeneralSettings.world2CurrentLevel] -
					(float)GeneralSettings.world2PointsForThirdStarInLevel [GeneralSettings.world2CurrentLevel]) /
			((float)GeneralSettings.world2PointsForFourthStarInLevel [GeneralSettings.world2CurrentLevel] -
					(float)GeneralSettings.world2PointsForThirdStarInLevel [GeneralSettings.world2CurrentLevel]) * 0.2f + 0.6f;
            
            if (finishStars.fillAmount <= newFillAmount)
            {
                finishStars.fillAmount += .1f * Time.deltaTime;
                
                if (finishStars.fillAmount >= .2f &&
                    !bigStars.finishBigStar1.activeInHierarchy)
                {
                    bigStars.finishBigStar1.SetActive(true);
                    bigStarsAnims.bigStar1AnimationHolder.Play();
                    GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel] = 1;
                    SoundManager.Instance.SoundWinStarPlay();
                }
                else if (finishStars.fillAmount >= .4f &&
                         !bigStars.finishBigStar2.activeInHierarchy)
                {
                    bigStars.finishBigStar2.SetActive(true);
                    bigStarsAnims.bigStar2AnimationHolder.Play();
                    GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel] = 2;
                    SoundManager.Instance.SoundWinStarPlay();
                }
                else if (finishStars.fillAmount >= .6f &&
                         !bigStars.finishBigStar3.activeInHierarchy)
                {
                    bigStars.finishBigStar3.SetActive(true);
                    bigStarsAnims.bigStar3AnimationHolder.Play();
                    GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel] = 3;
                    SoundManager.Instance.SoundWinStarPlay();
                }
                else if (finishStars.fillAmount >= .8f &&
                         !bigStars.finishBigStar4.activeInHierarchy)
                {
                    bigStars.finishBigStar4.SetActive(true);
                    bigStarsAnims.bigStar4AnimationHolder.Play();
                    GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel] = 4;
                    SoundManager.Instance.SoundWinStarPlay();
                }
            }
            else
            {
                if (!invokeNextStar)
                {
                    Invoke("ShowNextStarInfo", 1);
                    invokeNextStar = !invokeNextStar;
                }
            }
        }
        else if (GeneralSettings.world2Points [GeneralSettings.world2CurrentLevel]
            <= GeneralSettings.world2PointsForFifthStarInLevel [GeneralSettings.world2CurrentLevel])
        {
            newFillAmount =
				((float)GeneralSettings.world2Points [GeneralSettings.world2CurrentLevel] -
					(float)GeneralSettings.world2PointsForFourthStarInLevel [GeneralSettings.world2CurrentLevel]) /
			((float)GeneralSettings.world2PointsForFifthStarInLevel [GeneralSettings.world2CurrentLevel] -
					(float)GeneralSettings.world2PointsForFourthStarInLevel [GeneralSettings.world2CurrentLevel]) * 0.2f + 0.8f;
            
            // The strict less-than lets a bar clamped at 1 leave this branch when points equal the
            // fifth threshold, so the next-star card is still scheduled.
            if (finishStars.fillAmount < newFillAmount)
            {
                finishStars.fillAmount += .1f * Time.deltaTime;
                
                if (finishStars.fillAmount >= .2f &&
                    !bigStars.finishBigStar1.activeInHierarchy)
                {
                    bigStars.finishBigStar1.SetActive(true);
                    bigStarsAnims.bigStar1AnimationHolder.Play();
                    GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel] = 1;
                    SoundManager.Instance.SoundWinStarPlay();
                }
                else if (finishStars.fillAmount >= .4f &&
                         !bigStars.finishBigStar2.activeInHierarchy)
                {
                    bigStars.finishBigStar2.SetActive(true);
                    bigStarsAnims.bigStar2AnimationHolder.Play();
                    GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel] = 2;
                    SoundManager.Instance.SoundWinStarPlay();
                }
                else if (finishStars.fillAmount >= .6f &&
                         !bigStars.finishBigStar3.activeInHierarchy)
                {
                    bigStars.finishBigStar3.SetActive(true);
                    bigStarsAnims.bigStar3AnimationHolder.Play();
                    GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel] = 3;
                    SoundManager.Instance.SoundWinStarPlay();
                }
                else if (finishStars.fillAmount >= .8f &&
                         !bigStars.finishBigStar4.activeInHierarchy)
                {
                    bigStars.finishBigStar4.SetActive(true);
                    bigStarsAnims.bigStar4AnimationHolder.Play();
                    GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel] = 4;
                    SoundManager.Instance.SoundWinStarPlay();
                }
                else if (finishStars.fillAmount >= 1.0f &&
                         !bigStars.finishBigStar5.activeInHierarchy)
                {
                    bigStars.finishBigStar5.SetActive(true);
                    bigStarsAnims.bigStar5AnimationHolder.Play();
                    GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel] = 5;
                    SoundManager.Instance.SoundWinStarPlay();
                }
            }
            else
            {
                if (!invokeNextStar)
                {
                    Invoke("ShowNextStarInfo", 1);
                    invokeNextStar = !invokeNextStar;
                }
            }
        }
        else if (GeneralSettings.world2Points [GeneralSettings.world2CurrentLevel]
            > GeneralSettings.world2PointsForFifthStarInLevel [GeneralSettings.world2CurrentLevel])
        {
            finishStars.fillAmount += .1f * Time.deltaTime;
            
            if (finishStars.fillAmount >= .2f &&
                !bigStars.finishBigStar1.activeInHierarchy)
            {
                bigStars.finishBigStar1.SetActive(true);
                bigStarsAnims.bigStar1AnimationHolder.Play();
                GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel] = 1;
                SoundManager.Instance.SoundWinStarPlay();
            }
            else if (finishStars.fillAmount >= .4f &&
                     !bigStars.finishBigStar2.activeInHierarchy)
            {
                bigStars.finishBigStar2.SetActive(true);
                bigStarsAnims.bigStar2AnimationHolder.Play();
                GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel] = 2;
                SoundManager.Instance.SoundWinStarPlay();
            }
            else if (finishStars.fillAmount >= .6f &&
                     !bigStars.finishBigStar3.activeInHierarchy)
            {
                bigStars.finishBigStar3.SetActive(true);
                bigStarsAnims.bigStar3AnimationHolder.Play();
                GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel] = 3;
                SoundManager.Instance.SoundWinStarPlay();
            }
            else if (finishStars.fillAmount >= .8f &&
                     !bigStars.finishBigStar4.activeInHierarchy)
            {
                bigStars.finishBigStar4.SetActive(true);
                bigStarsAnims.bigStar4AnimationHolder.Play();
                GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel] = 4;
                SoundManager.Instance.SoundWinStarPlay();
            }
            else if (finishStars.fillAmount >= 1f &&
                     !bigStars.finishBigStar5.activeInHierarchy)
            {
                bigStars.finishBigStar5.SetActive(true);
                bigStarsAnims.bigStar5AnimationHolder.Play();
                GeneralSettings.world2StarsWonInLevel [GeneralSettings.world2CurrentLevel] = 5;
                SoundManager.Instance.SoundWinStarPlay();
            }

            ShowNextStarInfo();
        }
        // The world-two stored fill follows the bar on every frame the filling runs.
        GeneralSettings.world2FillAmountForStarsByLevel [GeneralSettings.world2CurrentLevel] =
			finishStars.fillAmount;
    }

    /// <summary>
    /// The order matters. The level is saved before the tutorial flag changes, any interstitial is
    /// requested, and the scene load comes last.
    /// </summary>
    public void ContinueBtn()
    {
        Variables.firstRun = false;

        // The button is hidden and the loader shown at once, before the saves and the scene
        // change.
        btnContinue.SetActive(false);
        loader.SetActive(true);

        // Stops the finish-screen crowd sound before the click sound plays.
        SoundManager.Instance.soundPeopleInFinishMenu.Stop();
        SoundManager.Instance.SoundClickPlay();

        // Runs while isTutorial still holds its old value. A tutorial run therefore writes nothing
        // here, and the flag is saved below instead.
        SetPlayerPrefs();

        // The latch keeps gamesInSession from being counted twice if ContinueBtn runs again on the
        // same instance.
        if (!isInterstitialFired)
        {
            isInterstitialFired = true;
            GeneralSettings.gamesInSession++;

            // An interstitial is requested on odd counts from 3 on. Counts 1, 2, 4 and 6 show
            // none; counts 3, 5 and 7 show one.
            if (GeneralSettings.gamesInSession >= 3 &&
                GeneralSettings.gamesInSession % 2 == 1)
            {
                // Which interstitial call is made depends only on whether world2CurrentLevel is 8
                // or 9.
                if (GeneralSettings.world2CurrentLevel == 8 || GeneralSettings.world2CurrentLevel == 9)
                {
                    BannerAndInterstital.Instance.ShowInterstitialChartboost();
                }
                else
                {
                    BannerAndInterstital.Instance.ShowInterstitialFacebookAdMob();
                }
            }
        }

        // Hides the banner that ShowPointsWonCard showed.
        BannerAndInterstital.Instance.HideBanner();
        // Set before the load, so the shared flag already holds true when the next scene starts.
        Variables.isLoadingFromGame = true;
        if (GeneralSettings.isTutorial == 0)
        {
            // The tutorial ends here. The flag is written and saved immediately, because
            // SetPlayerPrefs skipped tutorial runs.
            GeneralSettings.isTutorial = 1;
            PlayerPrefs.SetInt("isTutorial", GeneralSettings.isTutorial);
            PlayerPrefs.Save();
        }        

        // Loads the scene named Loading by name. Anything that must outlast this screen has to be
        // in static settings or PlayerPrefs by this point.
        Application.LoadLevel("Loading");
    }
}
