// Stand-in for the ad networks' SDKs (banner, interstitials, rewarded video): no ad is fetched or
// shown; each call is logged and reports at once that the ad closed, the video watched to the end.
using System;

public static class AdNetworks
{
    public static void ShowBanner() { UnityEngine.Debug.Log("Ad: banner shown"); }
    public static void HideBanner() { UnityEngine.Debug.Log("Ad: banner hidden"); }

    public static void ShowInterstitial(string placement, Action closed)
    {
        UnityEngine.Debug.Log("Ad: interstitial " + placement + " shown and closed");
        closed?.Invoke();
    }

    public static void ShowRewardedVideo(Action<bool> finished)
    {
        UnityEngine.Debug.Log("Ad: rewarded video watched to the end");
        finished(true);
    }
}
