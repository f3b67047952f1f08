// Stand-in for the AdMob ad network's interstitial ad: Load() answers on the next frame (Loaded, or FailedToLoad with
// an error text only when a test sets AdMobInterstitial.StandInLoadFails); Show() prints "[AdMob] interstitial shown"
// and records the ad in AdMobInterstitial.StandInShown (for tests). No network, no ad is fetched.
using System;
using System.Collections.Generic;
using PluginStandIns;
using UnityEngine;

public class AdMobInterstitial
{
    // Test switch: every load fails with the error text "NoFill" (no ad to show). Nothing in the game sets it.
    public static bool StandInLoadFails { get; set; }

    // Every interstitial shown, oldest first (tests read it).
    public static readonly List<AdMobInterstitial> StandInShown = new List<AdMobInterstitial>();

    public event Action Loaded;
    public event Action<string> FailedToLoad;

    public void Load()
    {
        bool fails = StandInLoadFails;
        StandInLoop.Post(() =>
        {
            if (fails)
            {
                Debug.Log("[AdMob] interstitial failed to load: NoFill");
                if (FailedToLoad != null)
                {
                    FailedToLoad("NoFill");
                }
                return;
            }
            if (Loaded != null)
            {
                Loaded();
            }
        });
    }

    public void Show()
    {
        StandInShown.Add(this);
        Debug.Log("[AdMob] interstitial shown");
    }
}
