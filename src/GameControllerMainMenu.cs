using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// World one's level menu: one card a slot (level, then its time attack), with its stars, lock and
/// points to the next star. The first slot is open; each next one opens once the slot before it
/// has won a star.
/// </summary>
public class GameControllerMainMenu : MonoBehaviour
{
	public Text[] pointsToNextStars;
	public Image[] stars;
	public GameObject[] lockInfo;
	public GameObject[] playButtons;

	protected virtual int[] Points { get { return GeneralSettings.points; } }
	protected virtual int[] StarsWon { get { return GeneralSettings.starsWonInLevel; } }
	protected virtual int[][] Thresholds
	{
		get
		{
			return new int[][] { GeneralSettings.pointsForFirstStarInLevel, GeneralSettings.pointsForSecondStarInLevel,
				GeneralSettings.pointsForThirdStarInLevel, GeneralSettings.pointsForFourthStarInLevel, GeneralSettings.pointsForFifthStarInLevel };
		}
	}
	protected virtual int UnlockedSlots
	{
		get { return GeneralSettings.numberOfUnlockedLevelInWorldOne; }
		set { GeneralSettings.numberOfUnlockedLevelInWorldOne = value; }
	}

	void Awake()
	{
		UnlockLevels();
	}

	/// <summary>Counts the open slots and shows each card's stars and lock.</summary>
	public void UnlockLevels()
	{
		int unlocked = 1;
		while (unlocked < StarsWon.Length && StarsWon[unlocked - 1] > 0)
		{
			unlocked++;
		}
		UnlockedSlots = unlocked;

		for (int i = 0; i < lockInfo.Length; i++)
		{
			lockInfo[i].SetActive(i >= unlocked);
			playButtons[i].SetActive(i < unlocked);
			stars[i].fillAmount = StarsWon[i] / 5f;
		}
	}

	public void SetPointsToNextStars()
	{
		for (int i = 0; i < pointsToNextStars.Length; i++)
		{
			int next = 0;
			foreach (int[] threshold in Thresholds)
			{
				if (Points[i] < threshold[i])
				{
					next = threshold[i];
					break;
				}
			}
			pointsToNextStars[i].text = next > 0
				? LanguageManager.pointsToNextStar + (next - Points[i]).ToString("##,#")
				: LanguageManager.youWonAllStars;
		}
	}

	/// <summary>A card's play button: an open slot starts through the "Loading" scene; a locked one does nothing.</summary>
	public void PlayLevel(int slot)
	{
		if (slot >= UnlockedSlots)
		{
			Debug.Log("Slot " + slot + " is locked.");
			return;
		}
		SoundManager.Instance.SoundClickPlay();
		SaveLevel(slot);
		PlayerPrefs.Save();
		Application.LoadLevel("Loading");
	}

	protected virtual void SaveLevel(int slot)
	{
		GeneralSettings.currentLevel = slot;
		PlayerPrefs.SetInt("level", slot);
	}
}
