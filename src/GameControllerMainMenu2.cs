using UnityEngine;

/// <summary>
/// World two's level menu: the same cards over world two's ten slots.
/// </summary>
public class GameControllerMainMenu2 : GameControllerMainMenu
{
	protected override int[] Points { get { return GeneralSettings.world2Points; } }
	protected override int[] StarsWon { get { return GeneralSettings.world2StarsWonInLevel; } }
	protected override int[][] Thresholds
	{
		get
		{
			return new int[][] { GeneralSettings.world2PointsForFirstStarInLevel, GeneralSettings.world2PointsForSecondStarInLevel,
				GeneralSettings.world2PointsForThirdStarInLevel, GeneralSettings.world2PointsForFourthStarInLevel, GeneralSettings.world2PointsForFifthStarInLevel };
		}
	}
	protected override int UnlockedSlots
	{
		get { return GeneralSettings.numberOfUnlockedLevelInWorldTwo; }
		set { GeneralSettings.numberOfUnlockedLevelInWorldTwo = value; }
	}

	protected override void SaveLevel(int slot)
	{
		GeneralSettings.world2CurrentLevel = slot;
		PlayerPrefs.SetInt("world2Level", slot);
	}
}
