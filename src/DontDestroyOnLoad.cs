using UnityEngine;

public class DontDestroyOnLoad : MonoBehaviour {

	void Start () 
	{
		// The "Menu" scene must be in the build settings.
		Application.LoadLevel ("Menu");
	}
}
