/*
 * Holds the rules state of the current level. GameCondition defines goals as a progress value
 * measured against a target. GameRules is a single instance reached through I, and a second
 * construction throws. Init resets state from LevelSettings: it selects the first part and region,
 * zeroes the moves and scores, and resets the TurnEvents counter that matches the level type. The
 * other methods check the victory conditions, count moves against MaxMoves, and rate the score in
 * stars.
 */
using System;
using System.Linq;
using UnityEngine;

public abstract class GameCondition
{
    //used for game condition defining
    public LevelType LevelType;

    public abstract int GetProgress();
    public abstract int GetProgressTarget();

    /// <summary>
    /// By default the condition is met once progress reaches the target. Subclasses may override
    /// this.
    /// </summary>
    public virtual bool CheckCondition()
    {
        return GetProgress() >= GetProgressTarget();
    }
}

public class GameExeption : Exception
{
    public GameExeption(string msg) : base(msg)
    {
    }
}

public class GameRules
{
    //hard defined type of current level
    public LevelType LevelType;
    //parameters of current level
    public LevelSettings LevelSettings;

    public LevelPart CurrentLevelPart;
    public LevelRegion CurrentLevelRegion;
    public GameCondition VictoryCondition;
    [HideInInspector]
    private static GameRules _instance = null;

    private int _moves;
    public int Moves
    {
        get { return _moves; }
        // Every assignment refreshes the GUI moves counter. Clear writes _moves directly and so
        // skips the refresh.
        set
        {
            _moves = value;
            GuiManager.Instance.UpdateMovesCounter();
        }
    }

    #region conditions

    public GameRules()
    {
        if (_instance == null)
            _instance = this;
        else
            throw new GameExeption("Duplicate Game Rules");
    }

    public static GameRules I
    {
        get { return _instance; }
    }

    #endregion

    public void IncreaseMoves()
    {
        // The count is capped, so with MaxMoves 30 a count of 30 stays 30.
        Moves = Mathf.Min(Moves + 1, LevelSettings.MaxMoves);
    }

    public void Init(LevelSettings levelSettings)
    {
        // LevelParts must hold at least one part. CurrentLevelRegion stays null when that part has
        // no regions.
        Clear();
        LevelSettings = levelSettings;
        CurrentLevelPart = levelSettings.LevelParts[0];
        if (CurrentLevelPart.LevelRegions.Count > 0)
        {
            CurrentLevelRegion = CurrentLevelPart.LevelRegions[0];
        }
        else
        {
            CurrentLevelRegion = null;
        }
        Moves = 0;
        // Scores are reset for every level type. Only the counter matching the type is reset, and
        // a type with no case here resets none.
        TurnEvents.ScoresCollected = 0;
        VictoryCondition = LevelSettings.VictoryCondition;
        LevelType = levelSettings.Type;
        switch (LevelType)
        {
            case LevelType.JellyBears:
                TurnEvents.BearsCollected = 0;
                break;
            case LevelType.Chocolate:
                TurnEvents.ChocolateLeft = levelSettings.InitialChocolateNumber;
                break;
            case LevelType.Gum:
                TurnEvents.GumLeft = levelSettings.InitialGumNumber;
                break;
            case LevelType.Bottles:
                TurnEvents.BottlesCollected = 0;
                break;
            case LevelType.FrozenBears:
                TurnEvents.BearsFound = 0;
                break;
            case LevelType.HoneyBears:
                TurnEvents.HoneyBearsCollected = 0;
                break;
        }
    }

    public void Clear()
    {
        _moves = 0;
        LevelType = LevelType.None;
    }

    public bool CheckVictory()
    {
        // Victory can only occur while the current part is the last one in LevelParts.
        bool isLastPart = (LevelSettings.LevelParts.IndexOf(CurrentLevelPart) == LevelSettings.LevelParts.Count - 1);
        return isLastPart && LevelSettings.VictoryCondition.CheckCondition();
    }

    public bool CheckPartVictory()
    {
        return CurrentLevelPart.PartVCondition.CheckCondition();
    }

    public bool CheckRegionVictory()
    {
        // Requires a current region. After Init it is null if the first part had no regions.
        return CurrentLevelRegion.RegionVCondition.CheckCondition();
    }

    public void TryReleaseHiddenObjects()
    {
        var gameConsidion = CurrentLevelPart.PartVCondition;
        // The result is ignored. The call runs only for whatever the condition does while it is
        // checked, before fish are freed.
        gameConsidion.CheckCondition();
        WrappedFish.TryFreeSomeFish();
    }

    public bool AreMovesAvailable()
    {
        return (Moves < LevelSettings.MaxMoves);
    }

    public void ApplyWinBonus()
    {
        GuiManager.Instance.GuiPlayerForm.UpdateView(false);
    }

    public int MovesLeft()
    {
        var maxMoves = LevelSettings.MaxMoves;
        // A MaxMoves of zero or less returns -1 rather than a count.
        if (maxMoves > 0)
        {
            return  maxMoves - Moves;
        }
        else
        {
            return -1;
        }
    }

    public string GetLossTooltip()
    {
        string result = string.Empty;
        string movesMessage = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.MovesEnded);
        if (movesMessage != string.Empty)
            result = movesMessage;

        return result;
    }

    public float GetProgress()
    {
        return LevelSettings.VictoryCondition.GetProgress();
    }

    public float GetProgressTarget()
    {
        return LevelSettings.VictoryCondition.GetProgressTarget();
    }

    /// <summary>
    /// Counts the star thresholds that ScoresCollected meets, in order, stopping at the first one
    /// missed. StarsCondition needs at least 3 entries. With thresholds 100, 200 and 300 and a
    /// score of 250, the result is 2.
    /// </summary>
    public int GetStars()
    {
        var stars = 0;
        for (; stars < 3; stars++)
        {
            if(TurnEvents.ScoresCollected < LevelSettings.StarsCondition[stars] ) break;
        }
        return stars;
    }
}
