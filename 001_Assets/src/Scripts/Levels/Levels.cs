/*
 * Builds the LevelSettings for a level number by reflection: "Level" plus the number is resolved
 * with Type.GetType and created through its parameterless constructor. For JellyBears, Chocolate
 * and Gum levels, GetLevel then counts the goal items in each part's matrices and replaces the
 * victory conditions on the settings and on every part. Other types are returned as built.
 * Defines.ShiftLevels offsets the number in GetLevel but not in DoesLevelExist.
 */
using System;
using UnityEngine;

/// <summary>
/// look at LevelSettings class for additional info
/// </summary>
public class Levels
{
    public Levels()
    {
    }

    public static LevelSettings GetLevel(int lvl)
    {
        LevelSettings levelSettings = null;
        
        // With ShiftLevels 10, a request for level 3 loads Level13.
        if (Defines.ShiftLevels > 0)
        {
            lvl += Defines.ShiftLevels;
            Debug.LogError("WARNING! levels are shifted! starting level: " + lvl);
        }

        levelSettings = GetSettingsByName("Level" + lvl);

        if (levelSettings != null)
            InitVictoryConditions(levelSettings);
        return levelSettings;
    }

    private static LevelSettings GetSettingsByName(string name) {
        // Type.GetType with a bare name searches only the calling assembly and mscorlib and
        // returns null when nothing matches. The cast throws if the type is not a LevelSettings,
        // and Activator throws without a public parameterless constructor.
        Type t = Type.GetType(name);
        if (t == null) return null;
        return (LevelSettings) Activator.CreateInstance(t);
    }
    public static bool DoesLevelExist(int level)
    {
        // Builds a full instance just to test for it, so the level's constructor runs.
        return GetSettingsByName("Level" + level) != null;
    }

    private static void InitVictoryConditions(LevelSettings levelSettings)
    {
        int chocoSum = 0;
        int gumSum = 0;
        int bearSum = 0;
        

        switch (levelSettings.Type)
        {
            case LevelType.JellyBears:
                foreach (LevelPart levelPart in levelSettings.LevelParts)
                {
                    int bears = 0;
                    for (int i = 0; i < levelPart.Height; i++)
                    {
                        for (int j = 0; j < levelPart.Width; j++)
                        {
                            int rowQuantity = levelPart.CandyMatrix.GetLength(0);
                            // Reads the candy matrix bottom-up by flipping the row index against
                            // the matrix's row count.
                            CandyInfo candyInfo = levelPart.CandyMatrix[rowQuantity - 1 - i, j];

                            if (candyInfo.Type == ElementType.JellyBear)
                            {
                                bears += 1;
                            }
                        }
                    }

                    bearSum += bears;
                    // bearSum is a running total, so parts with 2 and 3 bears get conditions of 2
                    // and 5, and the level gets 5.
                    levelPart.PartVCondition = new PullBearsCondition(bearSum);
                }

                levelSettings.VictoryCondition = new PullBearsCondition(bearSum);
                break;
            case LevelType.Chocolate:
                foreach (LevelPart levelPart in levelSettings.LevelParts)
                {
                    for (int i = 0; i < levelPart.Height; i++)
                    {
                        for (int j = 0; j < levelPart.Width; j++)
                        {
                            int rowQuantity = levelPart.BrickMatrix.GetLength(0);
                            BT bt = levelPart.BrickMatrix[rowQuantity - 1 - i, j];

                            if (IsChocolateBrick(bt))
                            {
                                chocoSum += 1;
                            }
                        }
                    }

                    // Part conditions carry no count; the chocolate total goes only to
                    // InitialChocolateNumber.
                    levelPart.PartVCondition = new CollectChocolateCondition();
                }

                levelSettings.InitialChocolateNumber = chocoSum;
                levelSettings.VictoryCondition = new CollectChocolateCondition();
                break;
            case LevelType.Gum:
                foreach (LevelPart levelPart in levelSettings.LevelParts)
                {
                    for (int i = 0; i < levelPart.Height; i++)
                    {
                        for (int j = 0; j < levelPart.Width; j++)
                        {
                            int rowQuantity = levelPart.BrickMatrix.GetLength(0);
                            BT bt = levelPart.BrickMatrix[rowQuantity - 1 - i, j];

                            // Only the GumB and GumT brick types count toward the gum total.
                            if (bt == BT.GumB || bt == BT.GumT)
                            {
                                gumSum += 1;
                            }
                        }
                    }

                    levelPart.PartVCondition = new CollectGumCondition();
                }

                levelSettings.InitialGumNumber = gumSum;
                levelSettings.VictoryCondition = new CollectGumCondition();
                break;
        }
    }

    /// <summary>
    /// Six brick types count as chocolate; all others do not.
    /// </summary>
    private static bool IsChocolateBrick(BT bt)
    {
        switch (bt)
        {
            case BT.WCh1:
            case BT.WCh2:
            case BT.WCC1:
            case BT.WCC2:
            case BT.Cho:
            case BT.CCh:
                return true;
            default:
                return false;
        }
    }
}
