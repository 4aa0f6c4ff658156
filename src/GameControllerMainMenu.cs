using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// World one's level menu: a card a slot (0 = level 1, 1/2 = level 2 and its time attack, ...
/// 7/8 = level 5) with its stars, lock and points to the next star. The first slot is open; each
/// next one opens once the slot before it has won a star.
/// </summary>
public class GameControllerMainMenu : MonoBehaviour
{
	public Text[] pointsToNextStars;
	public Image[] stars;
	public GameObject[] lockInfo;
	public GameObject[] playButtons;

	void Awake()
	{
		// Counted here, before the worlds menu sums the stars of the open slots.
		GeneralSettings.numberOfUnlockedLevelInWorldOne = 1;
		while (GeneralSettings.numberOfUnlockedLevelInWorldOne < GeneralSettings.starsWonInLevel.Length
			&& GeneralSettings.starsWonInLevel[GeneralSettings.numberOfUnlockedLevelInWorldOne - 1] > 0)
		{
			GeneralSettings.numberOfUnlockedLevelInWorldOne++;
		}

		for (int i = 0; i < lockInfo.Length; i++)
		{
			lockInfo[i].SetActive(i >= GeneralSettings.numberOfUnlockedLevelInWorldOne);
			playButtons[i].SetActive(i < GeneralSettings.numberOfUnlockedLevelInWorldOne);
			stars[i].fillAmount = GeneralSettings.starsWonInLevel[i] / 5f;
		}
	}

	public void SetPointsToNextStars()
	{
		int[][] thresholds = { GeneralSettings.pointsForFirstStarInLevel, GeneralSettings.pointsForSecondStarInLevel,
			GeneralSettings.pointsForThirdStarInLevel, GeneralSettings.pointsForFourthStarInLevel, GeneralSettings.pointsForFifthStarInLevel };

		for (int i = 0; i < pointsToNextStars.Length; i++)
		{
			pointsToNextStars[i].text = LanguageManager.youWonAllStars;
			foreach (int[] threshold in thresholds)
			{
				if (GeneralSettings.points[i] < threshold[i])
				{
					pointsToNextStars[i].text = LanguageManager.pointsToNextStar + (threshold[i] - GeneralSettings.points[i]).ToString("##,#");
					break;
				}
			}
		}
	}

	/// <summary>A card's play button: an open slot starts through the "Loading" scene; a locked one does nothing.</summary>
	public void PlayLevel(int level)
	{
		if (level >= GeneralSettings.numberOfUnlockedLevelInWorldOne)
		{
			Debug.Log("Level slot " + level + " is locked.");
			return;
		}
		SoundManager.Instance.SoundClickPlay();
		GeneralSettings.currentLevel = level;
		PlayerPrefs.SetInt("level", GeneralSettings.currentLevel);
		PlayerPrefs.Save();
		Application.LoadLevel("Loading");
	}
}
