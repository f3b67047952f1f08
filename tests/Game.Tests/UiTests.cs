// The UI jobs driven through the scene: start screen, map, level briefing, HUD, win, loss and restart, the pause
// menu, the back key, the rate-us prompt and the analytics of a level. A win or a loss is brought
// near through the game's own state (goal counter, moves). The menu's language button is never shown (MenuFormUI.Back
// hides it on every OnShow), so the language switch has no test.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

public class UiTests : SceneTest
{
    /// <summary>
    /// Every text is checked against one snapshot of the screen, and a failure names the text that
    /// is missing.
    /// </summary>
    private static void Has(params string[] texts)
    {
        string screen = Screen();
        foreach (string text in texts)
        {
            Assert.True(screen.Contains(text), "'" + text + "' not on screen:\n" + screen);
        }
    }

    private static void WaitFor(string text)
    {
        // Runs the game for up to 15 seconds until the text appears. It is used for forms that
        // show up only after frames have passed.
        Assert.True(Runtime.RunUntil(() => Screen().Contains(text), 15f), "no '" + text + "':\n" + Screen());
    }

    // one valid move of the board, swiped as a finger would; the game goes on by itself
    private static void MakeAMove()
    {
        // Takes the first combination the board reports. The swipe goes between the screen points
        // of its two cells, so the move passes through the game's own input handling.
        Combination move = GameField.I.GetPossibleCombinations()[0];
        Runtime.Swipe(Camera.main.WorldToScreenPoint(GameField.CalcWorldPosition(move.SwitchPair.First, 0f)),
            Camera.main.WorldToScreenPoint(GameField.CalcWorldPosition(move.SwitchPair.Second, 0f)));
    }

    [Fact]
    public void TheStartScreenLeadsToTheMap()
    {
        // The start screen shows first. After the tap, the map must show 5 lives, 50 coins and
        // levels 1 to 3 with no stars.
        Has("[StartForm]", "TapToContinueLabel: Tap to continue");
        OpenMap();
        Has("[Map]", "LivesCount: 5", "GoldCount: 50", "buttons: btnMenuOpener", "Label: 1 2 3");
        Assert.DoesNotContain("[StartForm]", Screen());
    }

    [Fact]
    public void ALevelOpensWithItsBriefingThenItsHudWithoutTweenErrors()
    {
        OpenMap();
        Tap("Level1");
        WaitFor("[PrepareForm]");
        Has("LevelCaption: Level 1", "TaskText: Pop the bottles!", "BestScoresCaption: Best score: 0", "stars: 0/3",
            "btnPlay: Play");
        // Console output is captured while Play is tapped and for the board's first two seconds.
        // It is restored even if an assert fails, and no "tween killed" line may appear in it.
        var output = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(output);
        try
        {
            Tap("btnPlay");
            WaitFor("[Board]");
            Wait(2f);
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.DoesNotContain("tween killed", output.ToString());
        // Level 1 starts with 16 moves and a goal of 8 bottles, and its tutorial is shown over the
        // HUD.
        Has("[PlayerForm]", "MoveCounter: 16", "ProgressCount: 0/8", "Level: 1", "stars: 0/3",
            "[PopTheBottleTutorialForm]", "lblLabelPopBottle: Match candies next to the bottles to pop them!");
        // level 1 has no boosters yet: their buttons are hidden
        Assert.DoesNotContain("ClickMask", Screen());
        Tap("btnOk");
        Wait(1f);
        Assert.DoesNotContain("TutorialForm]", Screen());
    }

    [Fact]
    public void ReachingTheGoalShowsTheWinFormThenTheMapWithTheLevelsStars()
    {
        OpenMap();
        PlayLevel(1);
        // The bottle counter is set to the goal of 8, so the next move ends the level with a win.
        TurnEvents.BottlesCollected = 8;
        MakeAMove();
        WaitFor("[SodaCrushInfoForm]");
        Has("[SodaCrushInfoForm]", "lblYouWin: You win!");
        WaitFor("[WinForm]");
        Has("lblYouWinText: You win!", "LevelCaption: Level 1", "ScoresCaption: Score ", "btnNext: Next");
        int stars = GameRules.I.GetStars();
        // Only the screen text from the WinForm on is searched, so a stars line of another form
        // cannot match. The same count must be saved under Level_1_Stars and drawn on the map as
        // asterisks after 1; for example, 2 stars gives "Label: 1** 2 3".
        Assert.Contains("stars: " + stars + "/3", Screen().Substring(Screen().IndexOf("[WinForm]")));
        Assert.Equal(stars, PlayerPrefs.GetInt("Level_1_Stars"));
        Tap("btnClose");
        WaitFor("[Map]");
        Has("Label: 1" + new string('*', stars) + " 2 3");
    }

    [Fact]
    public void WinningLevelTwoOpensLevelThreeOnTheMap()
    {
        // Level 2 is opened by setting LastOpenedLevel before the map shows. It has 18 moves and
        // the same goal of 8.
        LevelsController.LastOpenedLevel = 2;
        OpenMap();
        PlayLevel(2);
        Has("ProgressCount: 0/8", "MoveCounter: 18");
        TurnEvents.BottlesCollected = 8;
        MakeAMove();
        WaitFor("[WinForm]");
        Has("LevelCaption: Level 2");
        Tap("btnNext");
        WaitFor("LevelCaption: Level 3");
        Tap("btnClose");
        // Next leads to level 3's briefing. After closing it, level 3 must be opened and level 4
        // still locked.
        Assert.Equal(3, LevelsController.LastOpenedLevel);
        Assert.True(Runtime.FindActive("Level3").GetComponent<LevelButton>().IsOpened);
        Assert.False(Runtime.FindActive("Level4").GetComponent<LevelButton>().IsOpened);
    }

    [Fact]
    public void RunningOutOfMovesOffersFiveMoreThenARestart()
    {
        OpenMap();
        PlayLevel(1);
        // Moves is set one short of MaxMoves, so the move made next uses the last one and brings
        // up the loss form.
        GameRules.I.Moves = GameRules.I.LevelSettings.MaxMoves - 1;
        MakeAMove();
        WaitFor("[LossForm]");
        Has("lblNoMoves: No more moves!", "btnBuyMoves: Play on", "Price: 40", "GoldCount: 50", "Tooltip: ");
        // too few coins: the coin shop instead of the moves
        CoinsManager.Coins = Defines.PriceContinueGame - 1;
        Tap("btnBuyMoves");
        Has("[BuyCoinsForm]");
        // No moves may have been added, so nothing was bought.
        Assert.Equal(0, GameRules.I.MovesLeft());
        Tap("UI/BuyCoinsForm/BuyCoinsPanel/btnClose");
        // With 50 coins the purchase goes through: 5 moves are added, and the price of 40 leaves
        // 10 coins.
        CoinsManager.Coins = 50;
        Tap("btnBuyMoves");
        WaitFor("MoveCounter: 5");
        Has("[MenuOpenerForm]");
        Assert.DoesNotContain("[LossForm]", Screen());
        Assert.Equal(10, CoinsManager.Coins);
        Wait(2f);
        // A second loss is forced the same way. Closing the loss form leads to the restart form,
        // and its Retry goes back to level 1's briefing.
        GameRules.I.Moves = GameRules.I.LevelSettings.MaxMoves - 1;
        MakeAMove();
        WaitFor("[LossForm]");
        Tap("btnClose");
        WaitFor("[RestartForm]");
        Has("lblLabelRest: Want to try again?", "LevelCaption: Level 1", "btnRestart: Retry");
        Tap("btnRestart");
        WaitFor("[PrepareForm]");
        Has("LevelCaption: Level 1");
    }

    [Fact]
    public void ThePauseMenuTogglesMusicAndResumes()
    {
        OpenMap();
        PlayLevel(1);
        Tap("btnMenuOpener");
        WaitFor("[MenuForm]");
        Has("lblTag: Menu", "btnResume: Resume", "btnLevels: Levels", "btnCredits: Credits", "btnQuit: Quit",
            "tgMusicToggle: [on] Music", "tgSoundToggle: [on] Sound");
        // Opening the menu puts the game in the Wait state; Resume must bring it back to Player.
        Assert.Equal(GameState.Wait, GameController.I.GameState);
        Assert.True(SoundManager.I.GameTheme.isPlaying);
        Tap("tgMusicToggle");
        Has("tgMusicToggle: [off] Music");
        Assert.False(SoundManager.I.GameTheme.isPlaying || SoundManager.I.MenuTheme.isPlaying);
        // Music off must stop both themes, and the stored "music" value must read false even
        // though the default passed is true.
        Assert.False(PPManager.GetBool("music", true));
        Tap("btnCredits");
        WaitFor("[CreditsForm]");
        Has("lblDevelopedBy: Game developed by");
        Tap("btnClose2");
        Wait(1f);
        Tap("btnResume");
        Wait(1f);
        Assert.DoesNotContain("[MenuForm]", Screen());
        Has("[MenuOpenerForm]");
        Assert.Equal(GameState.Player, GameController.I.GameState);
    }

    [Fact]
    public void EscapeClosesTheTopFormAndOnTheMapAsksBeforeQuitting()
    {
        OpenMap();
        Tap("Level1");
        WaitFor("[PrepareForm]");
        // Escape first closes the briefing. On the board it opens the menu, and a second press
        // closes it without quitting. On the map it opens the menu, and a second press there
        // requests quit.
        Runtime.PressKey(KeyCode.Escape);
        Wait(1f);
        Assert.DoesNotContain("[PrepareForm]", Screen());
        PlayLevel(1);
        Runtime.PressKey(KeyCode.Escape);
        WaitFor("[MenuForm]");
        Runtime.PressKey(KeyCode.Escape);
        Wait(1f);
        Assert.DoesNotContain("[MenuForm]", Screen());
        Assert.False(Runtime.QuitRequested);
        Tap("btnMenuOpener");
        WaitFor("[MenuForm]");
        Tap("btnLevels");
        WaitFor("[Map]");
        Runtime.PressKey(KeyCode.Escape);
        WaitFor("[MenuForm]");
        Runtime.PressKey(KeyCode.Escape);
        Wait(1f);
        Assert.True(Runtime.QuitRequested);
    }

    // level 1 from the map to its win form: the goal counter is set to the goal, and one move ends the level
    private void WinLevelOne()
    {
        // Must start from the map. The bottle counter is put at level 1's goal of 8 before the one
        // move.
        PlayLevel(1);
        TurnEvents.BottlesCollected = 8;
        MakeAMove();
        WaitFor("[WinForm]");
    }

    [Fact]
    public void TheTenthWinOffersRatingNotNowPutsItOffRateEndsIt()
    {
        OpenMap();
        // Setting victories to 9 makes this win the tenth, which brings up the rating prompt. Not
        // now must reset the count to 0.
        PlayerPrefs.SetInt("victories", 9);
        WinLevelOne();
        WaitFor("[RateUsForm]");
        Has("lblIfYouLikeRate: If you like the game, please rate it!", "ButtonRate: Rate", "ButtonNoThanks: No, thanks",
            "ButtonNotNow: Not now");
        Tap("ButtonNotNow");
        Wait(1f);
        Assert.DoesNotContain("[RateUsForm]", Screen());
        Assert.Equal(0, PlayerPrefs.GetInt("victories"));

        PlayerPrefs.SetInt("victories", 9);
        Tap("btnClose");
        WaitFor("[Map]");
        WinLevelOne();
        WaitFor("[RateUsForm]");
        // Console output is captured around the Rate tap and restored in finally, and the URL
        // opened is read from that output.
        var output = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(output);
        try
        {
            Tap("ButtonRate");
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.Contains("Application.OpenURL: https://play.google.com/store/apps/details?id=com.example.puzzlegame", output.ToString());
        Wait(1f);
        Assert.DoesNotContain("[RateUsForm]", Screen());

        // once rated (or "No, thanks") it is never offered again
        PlayerPrefs.SetInt("victories", 9);
        Tap("btnClose");
        WaitFor("[Map]");
        WinLevelOne();
        Wait(3f);
        Assert.DoesNotContain("[RateUsForm]", Screen());
    }

    [Fact]
    public void APlayedLevelSendsItsStartItsCoinsSpentAndItsResultToAnalytics()
    {
        // Earlier events are cleared so only this level's events count. The level is lost once, 5
        // moves are bought, and then it is won.
        GA.StandInEvents.Clear();
        OpenMap();
        PlayLevel(1);
        GameRules.I.Moves = GameRules.I.LevelSettings.MaxMoves - 1;
        MakeAMove();
        WaitFor("[LossForm]");
        Tap("btnBuyMoves");
        WaitFor("MoveCounter: 5");
        Wait(2f);
        TurnEvents.BottlesCollected = 8;
        MakeAMove();
        WaitFor("[WinForm]");
        // Only events starting with "Level:0" are kept; level 1 appears as "Level:001". The three
        // must come in this order: the start, the coins spent on continuing, and the win with its
        // star count.
        string[] events = GA.StandInEvents.Select(e => e.EventName).Where(e => e.StartsWith("Level:0")).ToArray();
        Assert.Equal(new[] { "Level:001:Started", "Level:001:IAP:CoinsSpend:ContinueGame",
            "Level:001:Won:Stars:" + GameRules.I.GetStars() }, events);
        // Every recorded event, not just the level ones, must carry the device's unique identifier
        // as its user id.
        Assert.All(GA.StandInEvents, e => Assert.Equal(SystemInfo.deviceUniqueIdentifier, e.UserId));
    }
}
