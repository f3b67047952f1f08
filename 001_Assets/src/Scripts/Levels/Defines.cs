using System;
using System.Collections.Generic;
using UnityEngine;

public static class Defines
{
    // levels are loaded as Level(n + ShiftLevels)
    public const int ShiftLevels = 0;

    // size of a board cell in world units
    public const float CellSize = 10f;

    public const bool DebugMode = false;
    public const bool UseFpsCounter = false;
    public const bool RateUsEnabled = true;

    // one life comes back every LifeAddRate, up to LivesCounter.MaxLives
    public static readonly TimeSpan LifeAddRate = TimeSpan.FromMinutes(30);

    // prices in coins
    public const int PriceMaxLives = 50;
    public const int PriceContinueGame = 40;

    // coin packs iap_csss_coinspack_0..4: coins given and the price in whole US dollars (the store asks n - 0.01)
    public static readonly int[] CoinPackValues = { 100, 550, 1200, 2600, 7000 };
    public static readonly int[] CoinPackUSDPrices = { 1, 5, 10, 20, 50 };

    // the tutorial form shown when a level starts, by level number
    public static readonly Dictionary<int, Func<object>> TutorialMap = new Dictionary<int, Func<object>>
    {
        { 1, () => GuiManager.Instance.GuiPopTheBottleTutorialForm },
        { 4, () => GuiManager.Instance.GuiFindBearTutorialForm },
        { 5, () => GuiManager.Instance.GuiFishTutorialForm },
        { 9, () => GuiManager.Instance.GuiPullTheBearTutorialForm },
        { 31, () => GuiManager.Instance.GuiCollectChocolateTutorialForm }
    };

    // settings applied when the game starts; false stops the start
    public static bool Start()
    {
        Application.targetFrameRate = 60;
        return true;
    }
}
