using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Holds the scene's AdMob interstitial. Instance is set in Awake, so the menu, the loading bar
/// and the level HUD can request and show the ad from their Start.
/// </summary>
public class GoogleMobileAdsScript : MonoBehaviour
{
    public static GoogleMobileAdsScript Instance;
    public string interstitialAdID;

    private InterstitialAd interstitial;

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// Each request replaces the old ad with a new one that starts loading.
    /// </summary>
    public void RequestInterstitial()
    {
        interstitial = new InterstitialAd(interstitialAdID);
        interstitial.LoadAd(new AdRequest.Builder().Build());
    }

    public void ShowInterstitial()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
    }
}
