using UnityEngine;

// Interstitial ads between levels; any coin-pack purchase (PlayerPrefs "Purchased") turns them off.
public static class AdsManager
{
    private const string PurchasedKey = "Purchased";
    private const int FirstLevelWithAds = 6;
    private const int PlaysBetweenAds = 3;

    private static int _playsSinceAd;

    public static bool AdsEnabled { get; private set; }

    public static void Init()
    {
        _playsSinceAd = 0;
        UpdateAdsStatus();
    }

    public static void UpdateAdsStatus()
    {
        AdsEnabled = !PlayerPrefs.HasKey(PurchasedKey);
    }

    public static void DisableAds()
    {
        AdsEnabled = false;
    }

    public static void TryShowInterstitial(int level)
    {
        if (!AdsEnabled || level < FirstLevelWithAds || ++_playsSinceAd < PlaysBetweenAds)
        {
            return;
        }

        _playsSinceAd = 0;
        GAMessageManager.AdMobAction(AdMobAction.InterstitialRequested);
        // the ad network answers later: a loaded ad is shown at once, a failure is reported with the network's error
        var interstitial = new AdMobInterstitial();
        interstitial.Loaded += () => ShowInterstitial(interstitial);
        interstitial.FailedToLoad += error => GAMessageManager.AdMobAction(AdMobAction.InterstitialFailed, error);
        interstitial.Load();
    }

    private static void ShowInterstitial(AdMobInterstitial interstitial)
    {
        interstitial.Show();
        GAMessageManager.AdMobAction(AdMobAction.InterstitialShown);
    }
}
