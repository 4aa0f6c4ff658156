/*
 * Adjusts the menu layout when a banner flag arrives as a string. The value "true" shrinks the
 * logo and menus, shifts the level panels, exit buttons and cross-promo element, and sets
 * GeneralSettings.bannerShown. Any other value only clears that flag.
 */
using UnityEngine;

public class AdManager : MonoBehaviour
{
    public GameObject logo;

    public GameObject worldMenu;
    public GameObject levelMenu_1;
    public GameObject levelMenu_2;

    public RectTransform rectLevel_1;
    public RectTransform rectLevel_2;

    public RectTransform exitBtnSubMenu;
    public RectTransform exitBtnLngMenu;
    public RectTransform exitBtnSettingsMenu;

    public RectTransform crossPromo;

    /// <summary>
    /// string.Equals here is ordinal and case-sensitive, so "True" or "1" take the else branch,
    /// which leaves any earlier scaling and positions as they are.
    /// </summary>
    public void BannerLoadedMessageFromAndroid(string bannerLoaded)
    {
        if (bannerLoaded.Equals("true"))
        {
            Debug.LogError("baner true");
            logo.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);

            worldMenu.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
            levelMenu_1.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
            levelMenu_2.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);

            rectLevel_1.anchoredPosition = new Vector2(0, -65);
            rectLevel_2.anchoredPosition = new Vector2(0, -65);

            // The chained assignment gives all three exit buttons the same anchored position of
            // (50, -155).
            exitBtnSubMenu.anchoredPosition =
                exitBtnLngMenu.anchoredPosition =
                    exitBtnSettingsMenu.anchoredPosition = new Vector2(50, -155);

            crossPromo.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
            crossPromo.anchoredPosition = new Vector2(640, -120);

            GeneralSettings.bannerShown = true;
        }
        else
        {
            Debug.LogError("baner false");
            GeneralSettings.bannerShown = false;
        }
    }
}
