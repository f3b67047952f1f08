// The economy: lives spent and given back by the device's clock, coins spent on lives and boosters (and refused when
// short), a coin pack bought through the Google Play stand-in, the "lives are full" notification, the promo, the ads
// (asked of the AdMob stand-in, which shows it, and reported in the game's analytics).
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

public class EconomyTests : SceneTest
{
    private const string CoinsClose = "UI/BuyCoinsForm/BuyCoinsPanel/btnClose";
    public EconomyTests()
    {
        AndroidNotificationManager.StandInRecords.Clear();
        GA.StandInEvents.Clear();
    }

    private static void BackToMap()
    {
        Tap("btnMenuOpener");
        Tap("btnLevels");
        // Both the map and the lives form must be on screen within 10 seconds.
        Assert.True(Runtime.RunUntil(() => Screen().Contains("[Map]") && Screen().Contains("[LivesForm]"), 10f), Screen());
    }

    // the lives and the time of the last life kept in PlayerPrefs, read as the map reads them when the game starts
    private static void StartWithLives(int lives, DateTime lastLife)
    {
        PPManager.SetLives(lives);
        PPManager.SetLastEventTime(TimeType.Lives, lastLife);
        // Init runs after both values are written, so it reads them as the map does at its start.
        LivesCounter.Init(GuiManager.Instance.GuiMapForm);
    }

    [Fact]
    public void ALifeIsSpentOnPlayAndComesBackWithTimeUpToTheMaximum()
    {
        OpenMap();
        PlayLevel(1);
        BackToMap();
        Assert.Contains("LivesCount: 4", Screen());
        Assert.Contains("TimeLeft: 29:", Screen());

        // the device's clock moves on by one life's time, and the game reads it as the map does at its start
        StartWithLives(4, PPManager.GetLastEventTime(TimeType.Lives) - Defines.LifeAddRate);
        Wait(1f);
        Assert.Contains("LivesCount: 5", Screen());
        Assert.Contains("TimeLeft: max", Screen());

        // 10,000,000 ticks is one second. Two life periods plus one second have passed, so 1 life
        // grows to 3.
        StartWithLives(1, DateTime.UtcNow - TimeSpan.FromTicks(Defines.LifeAddRate.Ticks * 2 + 10000000));
        Assert.Equal(3, LivesCounter.CurrLives);
        // Two days would give far more lives than the maximum, so the count is capped at MaxLives.
        StartWithLives(1, DateTime.UtcNow - TimeSpan.FromDays(2));
        Assert.Equal(LivesCounter.MaxLives, LivesCounter.CurrLives);
    }

    [Fact]
    public void BuyingLivesTakesCoinsAndIsRefusedWhenCoinsAreShort()
    {
        StartWithLives(0, DateTime.UtcNow);
        // The coins are one short of the price of full lives.
        CoinsManager.Coins = Defines.PriceMaxLives - 1;
        OpenMap();
        Tap("Level1");
        Tap("btnPlay");
        Assert.Contains("You have no lives left!", Screen());

        Tap("btnBuyLives");
        // When coins are short, the buy-coins form opens instead, and neither the lives nor the
        // coins change.
        Assert.Contains("[BuyCoinsForm]", Screen());
        Assert.Equal(0, LivesCounter.CurrLives);
        Assert.Equal(Defines.PriceMaxLives - 1, CoinsManager.Coins);

        Tap(CoinsClose);
        // With exactly the price, the purchase fills the lives and leaves 0 coins.
        CoinsManager.Coins = Defines.PriceMaxLives;
        Tap("btnBuyLives");
        Assert.Equal(LivesCounter.MaxLives, LivesCounter.CurrLives);
        Assert.Equal(0, CoinsManager.Coins);
        Assert.DoesNotContain("[BuyLivesForm]", Screen());
    }

    [Fact]
    public void ABoosterIsBoughtAndUsedOnACellWithoutCostingAMove()
    {
        Booster hammer = BoosterManager.Boosters[0];
        // With no hammer in stock, tapping it offers the purchase first.
        hammer.Count = 0;
        OpenMap();
        PlayLevel(1);
        Tap("ClickMask1");
        Assert.Contains("BoosterPrice: " + hammer.Price, Screen());
        Tap("btnBuyBooster");
        Wait(1f);
        Assert.Equal(hammer.CountInOneBuy, hammer.Count);
        // 50 is the coin count this test expects at the start.
        Assert.Equal(50 - hammer.Price, CoinsManager.Coins);

        Tap("ClickMask1");
        Assert.Contains(" 3 R       Ob1     Bb1", Screen());
        // A swipe with the booster selected strikes a cell: the hammer count drops and progress
        // moves, but the move counter keeps its starting value.
        Swipe(3, 3, "up");
        Assert.Equal(hammer.CountInOneBuy - 1, hammer.Count);
        Assert.DoesNotContain("ProgressCount: 0/8", Screen());
        Assert.Contains("MoveCounter: 16", Screen());
    }

    [Fact]
    public void ACoinPackPurchaseEndsUnpaidWithTheErrorMessageUnlessTheStoreIsPaid()
    {
        OpenMap();
        Tap("UI/GoldForm/GoldPanel/ClickMask");
        Assert.True(Runtime.RunUntil(() => Screen().Contains("BuyButton2: $4.99"), 15f), Screen());
        Assert.Contains("lblPursheCoin: Any purchase disables ads!", Screen());

        Tap("BuyButton1");
        Wait(1f);
        Assert.Contains("An error occurred", Screen());
        Assert.Equal(50, CoinsManager.Coins);
        Assert.True(AdsManager.AdsEnabled);
        Tap("btnOk");

        // The flag makes the next purchase succeed. The coins grow by pack 1's value, ads turn
        // off, and an analytics event records the USD price.
        AndroidInAppPurchaseManager.StandInNextPurchaseSucceeds = true;
        Tap("BuyButton2");
        Wait(1f);
        Assert.Contains("Purchase / successful.", Screen());
        Assert.Equal(50 + Defines.CoinPackValues[1], CoinsManager.Coins);
        Assert.False(AdsManager.AdsEnabled);
        Assert.Contains(GA.StandInEvents, e => e.Currency == "USD" && e.Amount == Defines.CoinPackUSDPrices[1]);
        Tap("btnOk");
        Tap(CoinsClose);
        Tap("UI/GoldForm/GoldPanel/ClickMask");
        Assert.True(Runtime.RunUntil(() => Screen().Contains("lblLabelCoin: Buy coins"), 15f), Screen());
        Assert.DoesNotContain("disables ads", Screen());
    }

    [Fact]
    public void TheNotificationToggleSchedulesAndCancelsTheFullLivesNotification()
    {
        OpenMap();
        PlayLevel(1);
        BackToMap();
        Runtime.Pause(true);
        AndroidNotificationManager.Record scheduled = AndroidNotificationManager.StandInPending.Single();
        // The scheduled time is the life period less the few seconds the timer has already run,
        // allowing up to 30.
        Assert.InRange(scheduled.Seconds, Defines.LifeAddRate.TotalSeconds - 30, Defines.LifeAddRate.TotalSeconds);
        Runtime.Pause(false);
        // Resuming the app cancels what pausing scheduled.
        Assert.Empty(AndroidNotificationManager.StandInPending);

        Tap("ClickMask");
        Tap("tglNotiffier");
        Assert.False(BuyLivesFormUI.NotificationButtonChecked);
        Runtime.Pause(true);
        Assert.Empty(AndroidNotificationManager.StandInPending);
        // With the toggle off, the last notification action recorded is CancelAll.
        Assert.Equal("CancelAll", AndroidNotificationManager.StandInRecords.Last().Action);

        // the toggle on again: closing the app schedules it
        Tap("tglNotiffier");
        Application.Quit();
        Assert.Single(AndroidNotificationManager.StandInPending);
    }

    [Fact]
    public void ThePromoFromTheServersListIsOfferedUntilItIsTried()
    {
        OpenMap();
        Tap("btnPromo");
        Assert.Contains("[PromoForm]", Screen());
        Assert.Contains("Soda Rush", Screen());
        Tap("btnTry");
        Wait(1f);
        Assert.DoesNotContain("[PromoForm]", Screen());

        Tap("btnPromo");
        Assert.DoesNotContain("[PromoForm]", Screen());
    }

    [Fact]
    public void AnAdIsAskedForOnEveryThirdPlayFromLevelSixUntilACoinPackIsBought()
    {
        Func<string, int> adEvents = action => GA.StandInEvents.Count(e => e.EventName == "AdMob:" + action);
        // Level 6 must be open for it to be played.
        LevelsController.LastOpenedLevel = 6;
        OpenMap();
        // Plays of level 5 do not count. Before each play no ad has been asked for yet; after the
        // third play of level 6, exactly one has.
        foreach (int level in new[] { 5, 6, 6, 6 })
        {
            Assert.Equal(0, adEvents("InterstitialRequested"));
            PlayLevel(level);
            BackToMap();
        }
        Assert.Equal(1, adEvents("InterstitialRequested"));
        Assert.Equal(1, adEvents("InterstitialShown"));
        Assert.Single(AdMobInterstitial.StandInShown);

        // the ad network has no ad: its error is reported and nothing is shown
        AdMobInterstitial.StandInLoadFails = true;
        // The local function below first refills the lives to 5, so three more plays never run
        // out.
        PlayLevelSixThreeTimes();
        Assert.Equal(2, adEvents("InterstitialRequested"));
        Assert.Equal(1, adEvents("InterstitialFailed:NoFill"));
        Assert.Single(AdMobInterstitial.StandInShown);

        // a coin pack bought: the flag the purchase saves, read when the map is shown
        PlayerPrefs.SetInt("Purchased", 1);
        PlayLevelSixThreeTimes();
        Assert.Equal(2, adEvents("InterstitialRequested"));

        void PlayLevelSixThreeTimes()
        {
            StartWithLives(5, DateTime.UtcNow);
            for (int i = 0; i < 3; i++)
            {
                PlayLevel(6);
                BackToMap();
            }
        }
    }
}
