using UnityEngine;

/// <summary>
/// The game's ads: banner, interstitials, the exit ad and the rewarded video for coins, through
/// the ad networks. A single instance is kept across scenes.
/// </summary>
public class BannerAndInterstital : MonoBehaviour
{
	public static BannerAndInterstital Instance;

	public int coinsForVideo = 50;
	public bool canExitApp = true;
	public bool exitButtonClickedYes;

	void Awake()
	{
		if (Instance != null && Instance != this)
		{
			Destroy(gameObject);
			return;
		}
		Instance = this;
		DontDestroyOnLoad(gameObject);
	}

	public void ShowBanner()
	{
		AdNetworks.ShowBanner();
	}

	public void HideBanner()
	{
		AdNetworks.HideBanner();
	}

	public void ShowInterstitialChartboost()
	{
		AdNetworks.ShowInterstitial("Chartboost", null);
	}

	public void ShowInterstitialFacebookAdMob()
	{
		AdNetworks.ShowInterstitial("FacebookAdMob", null);
	}

	/// <summary>Shows the exit ad; the game may quit once it has closed.</summary>
	public void AdsOnExit()
	{
		AdNetworks.ShowInterstitial("Exit", delegate
		{
			if (exitButtonClickedYes)
			{
				canExitApp = true;
			}
		});
	}

	/// <summary>Coins are added only when the video was watched to the end.</summary>
	public void WatcUnityAdsVideoForCoins()
	{
		AdNetworks.ShowRewardedVideo(delegate(bool watchedToTheEnd)
		{
			if (watchedToTheEnd)
			{
				GeneralSettings.coins += coinsForVideo;
				PlayerPrefs.SetInt("coins", GeneralSettings.coins);
				PlayerPrefs.Save();
				Debug.Log("Video watched, coins: " + GeneralSettings.coins);
			}
		});
	}
}
