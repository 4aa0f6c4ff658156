using UnityEngine;

/// <summary>
/// On the logo menu: plays its closing animation when Start is pressed.
/// </summary>
public class LogoAnimationAnimEvent : MonoBehaviour
{
	public void CloseLogoMenu()
	{
		GetComponent<Animator>().Play(Animator.StringToHash("Base Layer.CloseLogoMenu"));
	}
}
