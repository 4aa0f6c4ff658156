using UnityEngine;

public static class HelperClass
{
	/// <summary>Makes the given hidden objects tappable.</summary>
	public static void EnableCollidersOnScene(GameObject[] hiddenObjects)
	{
		for (int i = 0; i < hiddenObjects.Length; i++)
		{
			hiddenObjects[i].collider2D.enabled = true;
		}
	}
}
