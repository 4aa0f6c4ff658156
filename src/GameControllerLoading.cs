using UnityEngine;

/// <summary>
/// The "Loading" scene: opens the tutorial until it is done, the menu after a finished game,
/// otherwise the scene of the chosen level.
/// </summary>
public class GameControllerLoading : MonoBehaviour
{
	void Start()
	{
		Application.LoadLevel(NextScene());
	}

	public static string NextScene()
	{
		if (GeneralSettings.isTutorial == 0)
		{
			return "Tutorial";
		}
		if (Variables.isLoadingFromGame)
		{
			Variables.isLoadingFromGame = false;
			return "Menu";
		}
		// World one: slot 0 is level 1, slots 1/2 level 2 and its time attack, ...; world two:
		// slots 0/1 are level 6 and its time attack, ...
		if (GeneralSettings.currentWorld == 0)
		{
			return ((GeneralSettings.currentLevel + 1) / 2 + 1).ToString();
		}
		return (GeneralSettings.world2CurrentLevel / 2 + 6).ToString();
	}
}
