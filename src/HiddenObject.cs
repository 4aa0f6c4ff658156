using UnityEngine;

/// <summary>
/// On every hidden object: its unique name (the English word) and the word shown in the chosen
/// language.
/// </summary>
public class HiddenObject : MonoBehaviour
{
	public string hiddenObjectName;
	public string translatedWord;
}
