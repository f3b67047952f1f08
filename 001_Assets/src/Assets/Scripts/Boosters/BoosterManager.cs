using System.Collections.Generic;

/// <summary>
/// the player's boosters (the two buttons of the player's panel). a booster is opened by winning its level;
/// once selected on the panel (SelectedBoosterIndex, then GameField.OnBoosterSelected) the next cell the player
/// picks gets it (TryUseSelectedBooster). using one costs no move.
/// </summary>
public static class BoosterManager
{
    public const int FreeCountOnOpen = 3;

    public static readonly List<Booster> Boosters = new List<Booster>
    {
        new Booster("BreakCandy", "Candy hammer", "Breaks one candy or one layer of a brick.", "booster_break_candy",
            30, 3, 3, 0),
        new Booster("SuperBreakCandy", "Super hammer", "Breaks the candies and bricks on nine cells.",
            "booster_super_break_candy", 60, 3, 6, 1)
    };

    public static int SelectedBoosterIndex = -1;

    public static void Init()
    {
        SelectedBoosterIndex = -1;
    }

    // opens the boosters of the levels up to this one; restored data (from the server) brings no free boosters
    public static void OpenBoosters(int level, bool restored = false)
    {
        foreach (Booster booster in Boosters)
        {
            if (booster.Count == -1 && level >= booster.OpenLevel)
            {
                booster.Count = restored ? 0 : FreeCountOnOpen;
            }
        }
    }

    // the panel's buttons can be pressed in the player's turn, when a booster is left and none is selected
    public static void TryActivateBoosters()
    {
        GuiManager gm = GuiManager.Instance;
        if (gm == null || gm.GuiPlayerForm == null)
        {
            return;
        }
        bool playerTurn = GameController.I != null && GameController.I.GameState == GameState.Player;
        for (int i = 0; i < Boosters.Count; i++)
        {
            if (i == SelectedBoosterIndex)
            {
                continue;
            }
            gm.GuiPlayerForm.SetBoosterActivity(i, playerTurn && SelectedBoosterIndex == -1 && Boosters[i].Count > 0);
        }
    }

    public static bool TryUseSelectedBooster(GamePosition target)
    {
        GameController gc = GameController.I;
        GameField field = GameField.I;
        if (SelectedBoosterIndex < 0 || SelectedBoosterIndex >= Boosters.Count || gc == null || field == null
            || gc.GameState != GameState.Player || !field.IsPosInView(target))
        {
            return false;
        }
        Booster booster = Boosters[SelectedBoosterIndex];
        List<Hit> hits = booster.CreateHits(target, field);
        if (booster.Count <= 0 || hits.Count == 0)
        {
            return false;
        }

        booster.Count--;
        SelectedBoosterIndex = -1;
        GAMessageManager.BoosterUsed(booster.Name, gc.CurrentLevel);
        MatchHint.Clear();
        field.FishTargets.Clear();
        field.AddHit(hits);
        gc.StartDestroy(new List<Match>());
        TryActivateBoosters();
        return true;
    }
}
