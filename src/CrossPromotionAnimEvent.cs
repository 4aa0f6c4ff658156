using UnityEngine;

/// <summary>
/// On the cross-promotion panel of the logo menu: plays its closing animation when Start is pressed.
/// </summary>
public class CrossPromotionAnimEvent : MonoBehaviour
{
	public void CloseCrossMenu()
	{
		GetComponent<Animator>().Play(Animator.StringToHash("Base Layer.CloseCrossMenu"));
	}
}
