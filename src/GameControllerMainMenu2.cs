using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// World two's level menu: a card a slot (0/1 = level 6 and its time attack, ...
/// 8/9 = level 10) with its stars, lock and points to the next star. The first slot is open; each
/// next one opens once the slot before it has won a star.
/// </summary>
public class GameControllerMainMenu2 : MonoBehaviour
{
	public Text[] pointsToNextStars;
	public Image[] stars;
	public GameObject[] lockInfo;
	public GameObject[] playButtons;

	void Awake()
	{
		// Counted here, before the worlds menu sums the stars of the open slots.
		GeneralSettings.numberOfUnlockedLevelInWorldTwo = 1;
		while (GeneralSettings.numberOfUnlockedLevelInWorldTwo < GeneralSettings.world2StarsWonInLevel.Length
			&& GeneralSettings.world2StarsWonInLevel[GeneralSettings.numberOfUnlockedLevelInWorldTwo - 1] > 0)
		{
			GeneralSettings.numberOfUnlockedLevelInWorldTwo++;
		}

		for (int i = 0; i < lockInfo.Length; i++)
		{
			lockInfo[i].SetActive(i >= GeneralSettings.numberOfUnlockedLevelInWorldTwo);
			playButtons[i].SetActive(i < GeneralSettings.numberOfUnlockedLevelInWorldTwo);
			stars[i].fillAmount = GeneralSettings.world2StarsWonInLevel[i] / 5f;
		}
	}

	public void SetPointsToNextStars()
	{
		int[][] thresholds = { GeneralSettings.world2PointsForFirstStarInLevel, GeneralSettings.world2PointsForSecondStarInLevel,
			GeneralSettings.world2PointsForThirdStarInLevel, GeneralSettings.world2PointsForFourthStarInLevel, GeneralSettings.world2PointsForFifthStarInLevel };

		for (int i = 0; i < pointsToNextStars.Length; i++)
		{
			pointsToNextStars[i].text = LanguageManager.youWonAllStars;
			foreach (int[] threshold in thresholds)
			{
				if (GeneralSettings.world2Points[i] < threshold[i])
				{
					pointsToNextStars[i].text = LanguageManager.pointsToNextStar + (threshold[i] - GeneralSettings.world2Points[i]).ToString("##,#");
					break;
				}
			}
		}
	}

	/// <summary>A card's play button: an open slot starts through the "Loading" scene; a locked one does nothing.</summary>
	public void PlayLevel(int level)
	{
		if (level >= GeneralSettings.numberOfUnlockedLevelInWorldTwo)
		{
			Debug.Log("Level slot " + level + " is locked.");
			return;
		}
		SoundManager.Instance.SoundClickPlay();
		GeneralSettings.world2CurrentLevel = level;
		PlayerPrefs.SetInt("world2Level", GeneralSettings.world2CurrentLevel);
		PlayerPrefs.Save();
		Application.LoadLevel("Loading");
	}
}
