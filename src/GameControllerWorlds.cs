/*
 * Runs the worlds list. Once the worlds panel becomes active, it totals the current world's stars,
 * fills the star counters and hides every star card and play button. It then decides, for each
 * world after the first, whether that world stays locked, unlocks now with an animation, or shows
 * as already unlocked. A world unlocks when the world before it has at least 35 stars, and the
 * unlock is stored in Variables.isWorldUnlocked and PlayerPrefs. The scroll view is shifted by a
 * spacing measured from the first two world entries so that the relevant world is in view.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class MenusInWorlds
{
    public GameObject logo;

    public GameObject worldMenu;
    public GameObject settings;
    public GameObject language;
    public GameObject levelMenu_1;
    public GameObject levelMenu_2;
    public GameObject settingsSubMenu;
}

[Serializable]
public class StarsInWorlds
{
    public UnityEngine.UI.Text worldOneStars;
    public UnityEngine.UI.Text worldTwoStars;
}

public class GameControllerWorlds : MonoBehaviour
{
    public MenusInWorlds menus;
    public StarsInWorlds starsInWorlds;

    public int[] levelsScrollPosX;

    public GameObject[] worlds; //ovo ce ustvari biti samo za imena sveta, ostalo cemo imati posebno.
    /// <summary>
    /// These arrays are indexed by world minus one: entry 0 belongs to world 1, since
    /// UnlockNextWorld starts at world 1.
    /// </summary>
    public GameObject[] starsCard;
    public GameObject[] playButtons;
    public GameObject[] lockInfo;

    public MenuManager menuManagerScript;

    public RectTransform scrollTransform;

    public Animator[] imageAnimator;
    public Animation[] lockAnimation;
    /// <summary>
    /// Animator state hashes, computed once in Awake and reused for each Play call.
    /// </summary>
    private int unlockLevelsStateHash;
    private int unlockedLevelStateHash;

    private int distanceBetweenElements;
    private float scrollTransformAnchoredPositionX;

    private void Awake()
    {
        unlockLevelsStateHash = Animator.StringToHash("Base Layer.UnlockLevels");
        unlockedLevelStateHash = Animator.StringToHash("Base Layer.UnlockedLevelAnimation");

        // Needs at least two entries in worlds. The spacing is the horizontal gap between the
        // first two; for example, anchored x of 0 and 800 gives 800.
        distanceBetweenElements = (int)Mathf.Abs(worlds[1].GetComponent<RectTransform>().anchoredPosition.x - worlds[0].GetComponent<RectTransform>().anchoredPosition.x);

    }

    void Start()
    {
        StartCoroutine(StartGameControllerWorlds(menus.worldMenu));
    }

    /// <summary>
    /// Waits until the worlds panel is active, because the scene may open on the logo or a level
    /// list first.
    /// </summary>
    IEnumerator StartGameControllerWorlds(GameObject worldMenu)
    {
        while (worldMenu.activeSelf == false)
        {
            yield return null;
        }

        Variables.worldsOn = true;
        // Only the current world's total is recomputed; the other counter shows whatever
        // starsInWorld already holds.
        SumStarsInWorld(GeneralSettings.currentWorld) ;

        // Totals are shown against fixed maximums of 45 and 50.
        starsInWorlds.worldOneStars.text = GeneralSettings.starsInWorld[0] + "/45";
        starsInWorlds.worldTwoStars.text = GeneralSettings.starsInWorld[1] + "/50";

        for (int i = 0; i < starsCard.Length; i++)
        {
            starsCard[i].SetActive(false);
        }
        for (int i = 0; i < playButtons.Length; i++)
        {
            playButtons[i].SetActive(false);
        }

        // The starting scroll x is captured before any shift, so each offset in UnlockNextWorld is
        // measured from the same origin.
        scrollTransformAnchoredPositionX = scrollTransform.anchoredPosition.x;

        UnlockNextWorld();
    }

    public void TurnOnWorlds()
    {
        Variables.worldsOn = true;
    }

    /// <summary>
    /// Resets and re-sums the selected world over its unlocked levels only. For example, 3 unlocked
    /// levels with 3, 2 and 1 stars give 6, which is then saved under that world's key.
    /// </summary>
    void SumStarsInWorld(int currentWorld)
    {
        switch (currentWorld)
        {
            case (0):
                GeneralSettings.starsInWorld[currentWorld] = 0;

                for (int i = 0; i < GeneralSettings.numberOfUnlockedLevelInWorldOne; i++)
                {
                    GeneralSettings.starsInWorld[0] += GeneralSettings.starsWonInLevel[i];
                }
                PlayerPrefs.SetInt("starsInWorldOne", GeneralSettings.starsInWorld[currentWorld]);
                break;
            case (1):
                GeneralSettings.starsInWorld[currentWorld] = 0;
                for (int i = 0; i < GeneralSettings.numberOfUnlockedLevelInWorldTwo; i++)
                {
                    GeneralSettings.starsInWorld[1] += GeneralSettings.world2StarsWonInLevel[i];
                }
                PlayerPrefs.SetInt("starsInWorldTwo", GeneralSettings.starsInWorld[currentWorld]);
                break;
        }

        PlayerPrefs.Save();
    }

    /// <summary>
    /// For each world i from 1, the world before it needs 35 stars. Below that and still locked,
    /// the lock info shows. Reaching 35 while locked marks the world unlocked, saves it, scrolls to
    /// it and plays the unlock animation. When already unlocked, the cards show, and the scroll
    /// goes to world i if it is current, else to currentWorld. Example: spacing 800 and start x 0
    /// give x = -800 for i = 1.
    /// </summary>
    public void UnlockNextWorld()
    {
        for (int i = 1; i < worlds.Length; i++)
        {
            if (GeneralSettings.starsInWorld[i - 1] < 35 && Variables.isWorldUnlocked[i] == 0)
            {
                lockInfo[i-1].SetActive(true);
                starsCard[i-1].SetActive(false);
                playButtons[i-1].SetActive(false);

            }
            else if (GeneralSettings.starsInWorld[i - 1] >= 35 && Variables.isWorldUnlocked[i] == 0)
            {
                Variables.isWorldUnlocked[i] = 1;
                SetPlayerPrefs(i);

                scrollTransform.anchoredPosition = new Vector2(scrollTransformAnchoredPositionX - (i * distanceBetweenElements), scrollTransform.anchoredPosition.y);

                // The cards appear later, from ShowCardsAfterUnlock, once the lock animation has
                // run.
                StartCoroutine(UnlockAnim(i, menus.worldMenu, 1f));
                
            }
            else if (Variables.isWorldUnlocked[i] == 1 && GeneralSettings.currentWorld == i)
            {
                lockInfo[i - 1].SetActive(false);
                starsCard[i-1].SetActive(true);
                playButtons[i-1].SetActive(true);

                scrollTransform.anchoredPosition = new Vector2(scrollTransformAnchoredPositionX - (i * distanceBetweenElements), scrollTransform.anchoredPosition.y);
                StartCoroutine(UnlockedLevelsAnim(i, menus.worldMenu));
            }
            else if (Variables.isWorldUnlocked[i] == 1 && GeneralSettings.currentWorld != i)
            {
                starsCard[i - 1].SetActive(true);
                playButtons[i - 1].SetActive(true);
                lockInfo[i - 1].SetActive(false);

                scrollTransform.anchoredPosition = new Vector2(scrollTransformAnchoredPositionX - (GeneralSettings.currentWorld * distanceBetweenElements), scrollTransform.anchoredPosition.y);
                StartCoroutine(UnlockedLevelsAnim(i, menus.worldMenu));
            }

        }
    }

    /// <summary>
    /// Waits for the panel, then the delay, then plays the unlock sound, the lock animation and the
    /// image animator from the start of its unlock state. ShowCardsAfterUnlock swaps the lock for
    /// the cards 1.3 s later.
    /// </summary>
    IEnumerator UnlockAnim(int i, GameObject worldMenu, float delay)
    {
        while (worldMenu.activeSelf == false)
        {
            yield return null;
        }

        yield return new WaitForSeconds(delay);

        SoundManager.Instance.SoundLevelUnlock();
        lockAnimation[i - 1].Play();
        imageAnimator[i - 1].Play(unlockLevelsStateHash, -1, 0f);

        StartCoroutine(ShowCardsAfterUnlock(i, 1.3f));
        
    }

    IEnumerator ShowCardsAfterUnlock(int i, float delay)
    {
        yield return new WaitForSeconds(delay);

        lockInfo[i-1].SetActive(false);
        starsCard[i-1].SetActive(true);
        playButtons[i-1].SetActive(true);
    }
    

    IEnumerator UnlockedLevelsAnim(int i, GameObject worldMenu)
    {
        //ovde mora namestanje da se animacija pusta tek kada je panel ucitan
        while (worldMenu.activeSelf == false)
        {
            yield return null;
        }
        imageAnimator[i - 1].Play(unlockedLevelStateHash, -1, 0f);
    }

    /// <summary>
    /// Only world 1 maps to a PlayerPrefs key; other indices are ignored.
    /// </summary>
    void SetPlayerPrefs(int world)
    {
        switch (world)
        {
            case (1):
                PlayerPrefs.SetInt("worldTwoUnlocked", Variables.isWorldUnlocked[world]);
                break;
        }
    }

    public void ClickSoundPlay()
    {
        SoundManager.Instance.SoundClickPlay();
    }
    

}
