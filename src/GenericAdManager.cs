using UnityEngine;

/// <summary>
/// Interstitial and rewarded video ads through NSDK. videoAdStarted is set when a video is shown;
/// videoAdCompleted is for the ad's completion to set.
/// </summary>
public class GenericAdManager : MonoBehaviour
{
    public static GenericAdManager instance;

    public bool videoAdStarted;
    public bool videoAdCompleted;

    private void Awake()
    {
        instance = this;
    }

    public bool isInterstitialAdLoaded()
    {
        return NSDK.instance.IsReady();
    }

    public void showInterstitialAd()
    {
        NSDK.instance.ShowInterstitial();
    }

    public bool isRewardedVideoAdLoaded()
    {
        return NSDK.instance.isVideoAvailable();
    }

    public void showRewardedAd()
    {
        videoAdStarted = true;
        NSDK.instance.ShowVideo();
    }
}
