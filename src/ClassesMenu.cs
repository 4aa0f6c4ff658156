/*
 * Serializable groups of the menu scene's Text components, one class for each screen: logo,
 * worlds, levels and settings. Because they are [System.Serializable], each group can be a field
 * of a MonoBehaviour and be filled in the inspector.
 */
using UnityEngine;
using UnityEngine.UI;

//======================= Menu scene texts, set in the chosen language ========================

[System.Serializable]
public class Logo
{
	public Text hiddenObjectText;
	public Text gameText;
	public Text startButton;
	public Text freeSimilarGames;
}

[System.Serializable]
public class WorldsTexts
{
	public Text[] lockTexts;
	public Text[] playButtons;
}

[System.Serializable]
public class LevelsTexts
{
	public Text[] lockTexts;
	public Text[] pointsToNextStars;
	public Text[] playButtons;
}

[System.Serializable]
public class MenuSettingsTexts
{
	/// <summary>
	/// One label for each language button. These 23 names match the 23 lng strings in
	/// LanguageManager.
	/// </summary>
	public Text lngEnglish, lngFrench, lngGerman, lngRussian, lngItalian, lngSpanish, lngPortuguese, lngTurkish;
	public Text lngPolish, lngSerbian, lngDanish, lngGreek, lngIndonesian, lngJapanese, lngKorean, lngMalay;
	public Text lngDutch, lngNorwegian, lngThai, lngVietnamese, lngChinese, lngFinnish, lngSwedish;

	public Text rateBtn;
	public Text rateThisApp;
	public Text thanksForRating;
	public Text remindLater;
	public Text selectYourLanguage;
	public Text settings;
	public Text languageBtn;
	public Text quitGame;
	public Text quitYes;
	public Text quitNo;
}
