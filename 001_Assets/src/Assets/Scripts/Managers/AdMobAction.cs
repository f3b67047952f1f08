// Ad events sent to analytics as "AdMob:<action>[:error]".
public enum AdMobAction
{
    InterstitialRequested,
    InterstitialShown,
    InterstitialFailed
}
