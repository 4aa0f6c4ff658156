using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The penalty pause after five quick misses: Start (also sent again by the level controller at
/// each penalty) counts down on the menu, then play resumes through the controller's ResumeGame.
/// </summary>
public class PenaltyPauseMenu : MonoBehaviour
{
	public GameObject gameController;
	public Text penaltyTimeText;
	public int penaltySeconds = 5;

	void Start()
	{
		StopAllCoroutines();
		StartCoroutine(PenaltyCountdown());
	}

	IEnumerator PenaltyCountdown()
	{
		for (int secondsLeft = penaltySeconds; secondsLeft > 0; secondsLeft--)
		{
			penaltyTimeText.text = secondsLeft.ToString();
			yield return new WaitForSeconds(1f);
		}
		penaltyTimeText.text = "0";
		gameController.SendMessage("ResumeGame");
	}
}
