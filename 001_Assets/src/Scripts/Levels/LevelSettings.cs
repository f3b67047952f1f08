/*
 * Base for each level's configuration: type, victory condition, move limit, spawn sets and
 * chances, star thresholds and an ordered list of level parts. Subclasses fill these in their
 * constructors, using the protected static CandyInfo shorthands, each naming an element type and
 * color, to write matrices and spawn sets. AreValid combines three checks: chances summing to 100,
 * matrix sizes of every part, and the per-type rules in HasAnythingOdd. CanMoveToNextLevelPart and
 * CanMoveToNextLevelRegion read live state from GameRules.I rather than from this instance.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public abstract class LevelSettings
{
    public int InitialChocolateNumber;
    public int InitialGumNumber;
    public LevelType Type;
    public GameCondition VictoryCondition;

    public int MaxMoves;

    public CandyInfo[] SpawnSet;
    public CandyInfo[] SodaSpawnSet;
    public int[] ChancesOfAppearing;
    
    /// <summary>
    /// These instance initializers can use Red and the other shorthands declared below, because
    /// static fields are initialized before any instance is built. Each settings object gets its
    /// own arrays.
    /// </summary>
    public CandyInfo[] SpawnSet7Colors =
        new CandyInfo[]
        {
            Red,Grn,Orn,Blu,Yel,Pur,DBl
        };

    public CandyInfo[] SpawnSet6Colors =
        new CandyInfo[]
        {
            Red,Grn,Orn,Blu,Yel,Pur
        };

    /// <summary>
    /// A static expression-bodied property, so every read builds a new array. Unlike the other sets
    /// it belongs to the class, and CollectHoneyBearsLS hides it with an instance field of the same
    /// name.
    /// </summary>
    public static CandyInfo[] SpawnSet5Colors =>
        new CandyInfo[]
        {
            Red,Grn,Orn,Blu,Yel
        };

    public CandyInfo[] SpawnSet4Colors =
        new CandyInfo[]
        {
            Grn,Orn,Blu,Yel
        };

    public CandyInfo[] SpawnSet3Colors =
        new CandyInfo[]
        {
            Orn,Blu,Yel
        };

    /// <summary>
    /// Default thresholds are 100, 200 and 500. DefineStarsScore overwrites these three entries in
    /// place.
    /// </summary>
    public List<int> StarsCondition = new List<int>() { 100, 200, 500 };

    public LevelParts LevelParts =
        new LevelParts();

    protected LevelSettings Instance;

    public abstract string GoalText();
    public abstract string TaskIcon { get; }

    protected LevelSettings()
    {
    }

    /// <summary>
    /// Def pairs ElementType.Random with CandyColor.Random. Each name below pairs one element type,
    /// given by its prefix, with one color, given by its suffix, for example BRe is a red
    /// JellyBottle and B2Re a red JellyBottleX2.
    /// </summary>
    protected static CandyInfo Def = new CandyInfo(ElementType.Random, CandyColor.Random);
    protected static CandyInfo Yel = new CandyInfo(ElementType.Regular, CandyColor.Yellow);
    protected static CandyInfo Blu = new CandyInfo(ElementType.Regular, CandyColor.Blue);
    protected static CandyInfo DBl = new CandyInfo(ElementType.Regular, CandyColor.DarkBlue);
    protected static CandyInfo Grn = new CandyInfo(ElementType.Regular, CandyColor.Green);
    protected static CandyInfo Orn = new CandyInfo(ElementType.Regular, CandyColor.Orange);
    protected static CandyInfo Red = new CandyInfo(ElementType.Regular, CandyColor.Red);
    protected static CandyInfo Pur = new CandyInfo(ElementType.Regular, CandyColor.Purple);

    protected static CandyInfo BRe = new CandyInfo(ElementType.JellyBottle, CandyColor.Red);
    protected static CandyInfo BGr = new CandyInfo(ElementType.JellyBottle, CandyColor.Green);
    protected static CandyInfo BOr = new CandyInfo(ElementType.JellyBottle, CandyColor.Orange);
    protected static CandyInfo BPu = new CandyInfo(ElementType.JellyBottle, CandyColor.Purple);
    protected static CandyInfo BBl = new CandyInfo(ElementType.JellyBottle, CandyColor.Blue);
    protected static CandyInfo BDB = new CandyInfo(ElementType.JellyBottle, CandyColor.DarkBlue);
    protected static CandyInfo BYe = new CandyInfo(ElementType.JellyBottle, CandyColor.Yellow);

    protected static CandyInfo B2Re = new CandyInfo(ElementType.JellyBottleX2, CandyColor.Red);
    protected static CandyInfo B2Gr = new CandyInfo(ElementType.JellyBottleX2, CandyColor.Green);
    protected static CandyInfo B2Or = new CandyInfo(ElementType.JellyBottleX2, CandyColor.Orange);
    protected static CandyInfo B2Pu = new CandyInfo(ElementType.JellyBottleX2, CandyColor.Purple);
    protected static CandyInfo B2Bl = new CandyInfo(ElementType.JellyBottleX2, CandyColor.Blue);
    protected static CandyInfo B2DB = new CandyInfo(ElementType.JellyBottleX2, CandyColor.DarkBlue);
    protected static CandyInfo B2Ye = new CandyInfo(ElementType.JellyBottleX2, CandyColor.Yellow);

    protected static CandyInfo B3Re = new CandyInfo(ElementType.JellyBottleX3, CandyColor.Red);
    protected static CandyInfo B3Gr = new CandyInfo(ElementType.JellyBottleX3, CandyColor.Green);
    protected static CandyInfo B3Or = new CandyInfo(ElementType.JellyBottleX3, CandyColor.Orange);
    protected static CandyInfo B3Pu = new CandyInfo(ElementType.JellyBottleX3, CandyColor.Purple);
    protected static CandyInfo B3Bl = new CandyInfo(ElementType.JellyBottleX3, CandyColor.Blue);
    protected static CandyInfo B3DB = new CandyInfo(ElementType.JellyBottleX3, CandyColor.DarkBlue);
    protected static CandyInfo B3Ye = new CandyInfo(ElementType.JellyBottleX3, CandyColor.Yellow);

    protected static CandyInfo WRe = new CandyInfo(ElementType.SuperDoubleMatch3, CandyColor.Red);
    protected static CandyInfo WOr = new CandyInfo(ElementType.SuperDoubleMatch3, CandyColor.Orange);
    protected static CandyInfo WBl = new CandyInfo(ElementType.SuperDoubleMatch3, CandyColor.Blue);
    protected static CandyInfo WGr = new CandyInfo(ElementType.SuperDoubleMatch3, CandyColor.Green);
    protected static CandyInfo WYe = new CandyInfo(ElementType.SuperDoubleMatch3, CandyColor.Yellow);
    protected static CandyInfo WDb = new CandyInfo(ElementType.SuperDoubleMatch3, CandyColor.DarkBlue);
    protected static CandyInfo WPu = new CandyInfo(ElementType.SuperDoubleMatch3, CandyColor.Purple);
 
    protected static CandyInfo VBl = new CandyInfo(ElementType.SuperMatch4V, CandyColor.Blue);
    protected static CandyInfo VOr = new CandyInfo(ElementType.SuperMatch4V, CandyColor.Orange);
    protected static CandyInfo VGr = new CandyInfo(ElementType.SuperMatch4V, CandyColor.Green);
    protected static CandyInfo VYe = new CandyInfo(ElementType.SuperMatch4V, CandyColor.Yellow);
    protected static CandyInfo VRe = new CandyInfo(ElementType.SuperMatch4V, CandyColor.Red);
    protected static CandyInfo VPu = new CandyInfo(ElementType.SuperMatch4V, CandyColor.Purple);

    protected static CandyInfo HYe = new CandyInfo(ElementType.SuperMatch4H, CandyColor.Yellow);
    protected static CandyInfo HBl = new CandyInfo(ElementType.SuperMatch4H, CandyColor.Blue);
    protected static CandyInfo HPu = new CandyInfo(ElementType.SuperMatch4H, CandyColor.Purple);
    protected static CandyInfo HOr = new CandyInfo(ElementType.SuperMatch4H, CandyColor.Orange);
    protected static CandyInfo HRe = new CandyInfo(ElementType.SuperMatch4H, CandyColor.Red);
    protected static CandyInfo HGr = new CandyInfo(ElementType.SuperMatch4H, CandyColor.Green);

    protected static CandyInfo FOr = new CandyInfo(ElementType.SuperFish, CandyColor.Orange);
    protected static CandyInfo FYe = new CandyInfo(ElementType.SuperFish, CandyColor.Yellow);
    protected static CandyInfo FRe = new CandyInfo(ElementType.SuperFish, CandyColor.Red);
    protected static CandyInfo FPu = new CandyInfo(ElementType.SuperFish, CandyColor.Purple);
    protected static CandyInfo FBl = new CandyInfo(ElementType.SuperFish, CandyColor.Blue);
    protected static CandyInfo FGr = new CandyInfo(ElementType.SuperFish, CandyColor.Green);
    protected static CandyInfo FDb = new CandyInfo(ElementType.SuperFish, CandyColor.DarkBlue);
  
    protected static CandyInfo CPu = new CandyInfo(ElementType.SuperColoredMatch5, CandyColor.Purple);
    protected static CandyInfo CRe = new CandyInfo(ElementType.SuperColoredMatch5, CandyColor.Red);
    protected static CandyInfo CYe = new CandyInfo(ElementType.SuperColoredMatch5, CandyColor.Yellow);
    protected static CandyInfo CGr = new CandyInfo(ElementType.SuperColoredMatch5, CandyColor.Green);
    protected static CandyInfo CBl = new CandyInfo(ElementType.SuperColoredMatch5, CandyColor.Blue);
    protected static CandyInfo COr = new CandyInfo(ElementType.SuperColoredMatch5, CandyColor.Orange);

    /// <summary>
    /// Emp is an empty cell with no type and no color. Meg, Bea and Swr carry CandyColor.None, so
    /// GetLevelColors skips them.
    /// </summary>
    protected static CandyInfo Emp = new CandyInfo(ElementType.None, CandyColor.None);
    protected static CandyInfo Meg = new CandyInfo(ElementType.SuperMatch5, CandyColor.None);
    protected static CandyInfo Bea = new CandyInfo(ElementType.JellyBear, CandyColor.None);
    protected static CandyInfo Swr = new CandyInfo(ElementType.Swirl, CandyColor.None);

    /// <summary>
    /// A property rather than a field, so every read picks a new random color, while the fields
    /// above are fixed once.
    /// </summary>
    protected static CandyInfo FRn
    {
        get { return new CandyInfo(ElementType.SuperFish, GetRandomColor()); }
    }

    /// <summary>
    /// Needs StarsCondition to hold at least three entries, which the default list does; the values
    /// are written in order as first, second and third.
    /// </summary>
    public void DefineStarsScore(int f, int s, int t)
    {
        this.StarsCondition[0] = f;
        this.StarsCondition[1] = s;
        this.StarsCondition[2] = t;
    }

    /// <summary>
    /// Chooses uniformly among the seven colors. The int overload of Random.Range excludes its
    /// maximum, so the index runs from 0 to 6.
    /// </summary>
    public static CandyColor GetRandomColor()
    {
         CandyColor[] listColor = new CandyColor[]
            {
                CandyColor.Blue,
                CandyColor.DarkBlue,
                CandyColor.Green,
                CandyColor.Orange,
                CandyColor.Purple,
                CandyColor.Red,
                CandyColor.Yellow
            };

        return listColor[Random.Range(0, listColor.Length)];
    }

    /// <summary>
    /// Colors come out in SpawnSet order, skipping CandyColor.None and excludeColor. A color listed
    /// twice in SpawnSet appears twice in the result.
    /// </summary>
    public List<CandyColor> GetLevelColors(CandyColor excludeColor = CandyColor.None)
    {
        List<CandyColor> result = new List<CandyColor>();
        foreach (CandyInfo candyInfo in this.SpawnSet)
        {
            if (candyInfo.Color != CandyColor.None &&
                candyInfo.Color != excludeColor)
            {
                result.Add(candyInfo.Color);
            }
        }
        return result;
    }

    /// <summary>
    /// if the sum of chances is not 100 than output the Error
    /// </summary>
    /// <returns></returns>
    public bool CheckSumOfChances()
    {
        // Null chances pass. {50, 30, 20} passes, while {50, 30} logs an error and fails.
        if (ChancesOfAppearing != null && ChancesOfAppearing.Sum() != 100)
        {
            Debug.LogError("The sum of chances is not 100!!!");
            return false;
        }
        return true;
    }

    /// <summary>
    /// Compares the part's index in LevelParts with 0.
    /// </summary>
    public bool IsFirstLevelPart(LevelPart levelPart)
    {
        return this.LevelParts.IndexOf(levelPart) == 0;
    }

    /// <summary>
    /// Stops at the first failing part, so later parts are neither checked nor logged.
    /// </summary>
    public bool AreMatricesDimensionsCorrect()
    {
        foreach (LevelPart levelPart in LevelParts)
        {
            if (levelPart.AreMatricesDimensionsCorrect() == false)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Returns the first problem found, in the order written, beginning with a mismatch between
    /// Type and the victory condition's LevelType. Types without a case pass once that first check
    /// holds.
    /// </summary>
    private LSErrorType HasAnythingOdd()
    {
        if (this.Type != this.VictoryCondition.LevelType)
            return LSErrorType.WrongLevelType;

        switch (this.Type)
        {
            // Bottles: one part, no bear target cells, no regions, and soda positions are
            // required.
            case LevelType.Bottles:
                if (this.LevelParts.Count > 1)
                    return LSErrorType.TooManyLevelParts;
                if (this.LevelParts[0].BearTargetCells != null)
                    return LSErrorType.OddBearTargetCells;
                if (this.LevelParts[0].LevelRegions.Count > 0 ||
                    this.LevelParts[0].ViewLevelRegions.Count > 0)
                {
                    return LSErrorType.TooManyLevelRegions;
                }
                if (this.LevelParts[0].InitialSodaPositions == null)
                    return LSErrorType.NoSodaPositions;
                break;

            // Chocolate, FrozenBears and Gum follow the same rules: one part, no bear target
            // cells, no regions and no soda spawn restrictions.
            case LevelType.Chocolate:
                if (this.LevelParts.Count > 1)
                    return LSErrorType.TooManyLevelParts;
                if (this.LevelParts[0].BearTargetCells != null)
                    return LSErrorType.OddBearTargetCells;
                if (this.LevelParts[0].LevelRegions.Count > 0 ||
                    this.LevelParts[0].ViewLevelRegions.Count > 0)
                {
                    return LSErrorType.TooManyLevelRegions;
                }
                if (this.LevelParts[0].SodaSpawnRestrictions.Count > 0)
                    return LSErrorType.OddSodaSettings;
                break;

            case LevelType.FrozenBears:
                if (this.LevelParts.Count > 1)
                    return LSErrorType.TooManyLevelParts;
                if (this.LevelParts[0].BearTargetCells != null)
                    return LSErrorType.OddBearTargetCells;
                if (this.LevelParts[0].LevelRegions.Count > 0 ||
                    this.LevelParts[0].ViewLevelRegions.Count > 0)
                {
                    return LSErrorType.TooManyLevelRegions;
                }
                if (this.LevelParts[0].SodaSpawnRestrictions.Count > 0)
                    return LSErrorType.OddSodaSettings;
                break;

            // HoneyBears allows regions but otherwise follows the single-part rules.
            case LevelType.HoneyBears:
                if (this.LevelParts.Count > 1)
                    return LSErrorType.TooManyLevelParts;
                if (this.LevelParts[0].BearTargetCells != null)
                    return LSErrorType.OddBearTargetCells;
                if (this.LevelParts[0].SodaSpawnRestrictions.Count > 0)
                    return LSErrorType.OddSodaSettings;
                break;

            // JellyBears allows any number of parts and only requires soda positions on the first
            // one.
            case LevelType.JellyBears:
                if (this.LevelParts[0].InitialSodaPositions == null)
                    return LSErrorType.NoSodaPositions;
                break;

            case LevelType.Gum:
                if (this.LevelParts.Count > 1)
                    return LSErrorType.TooManyLevelParts;
                if (this.LevelParts[0].BearTargetCells != null)
                    return LSErrorType.OddBearTargetCells;
                if (this.LevelParts[0].LevelRegions.Count > 0 ||
                    this.LevelParts[0].ViewLevelRegions.Count > 0)
                {
                    return LSErrorType.TooManyLevelRegions;
                }
                if (this.LevelParts[0].SodaSpawnRestrictions.Count > 0)
                    return LSErrorType.OddSodaSettings;
                break;
        }
        return LSErrorType.NoErrors;
    }

    public bool AreValid()
    {
        // HasAnythingOdd always runs first and logs its error. The checks below short-circuit, so
        // if the chances fail, the matrix sizes are not checked or logged.
        LSErrorType odd = this.HasAnythingOdd();
        if (odd != LSErrorType.NoErrors)
        {
            Debug.LogError("level is set in a wrong way!!! fix it! error type: " + odd);
        }

        return this.CheckSumOfChances() &&
            this.AreMatricesDimensionsCorrect() && 
            odd == LSErrorType.NoErrors;
    }

    public bool CanMoveToNextLevelPart()
    {
        // With several parts, a current part wider than 9 is logged but the part-victory result is
        // still returned. A single part always gives false.
        if (GameRules.I.LevelSettings.LevelParts.Count > 1)
        {
            if (GameRules.I.CurrentLevelPart.Width > 9)
            {
                Debug.LogError(
                    "you can have either many level parts of small width or one part of any width, not both");
            }

            return GameRules.I.CheckPartVictory();
        }

        return false;
    }

    public bool CanMoveToNextLevelRegion()
    {
        // Gives false when the current part has no regions; otherwise it returns the
        // region-victory check.
        return
            GameRules.I.CurrentLevelPart.LevelRegions.Count != 0 &&
                GameRules.I.CheckRegionVictory();
    }
}
