/*
 * Loads saved settings on the first frame, then switches to the Menu scene.
 */
using UnityEngine;

public class DontDestroyOnLoad : MonoBehaviour {

	void Start () 
	{
		GeneralSettings.LoadSettings();
		Application.LoadLevel ("Menu");
	}
}
