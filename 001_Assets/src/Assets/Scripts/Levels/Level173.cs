/*
 * Builds one level entirely in a constructor. It sets the move limit, the spawn set, a goal of 23
 * and three score thresholds, then fills a single LevelPart with an 8-wide, 18-high brick grid and
 * a matching candy grid. Two regions are attached to the part twice, once in LevelRegions and once
 * in ViewLevelRegions, before the part is added to LevelParts. Every value is a fixed literal, so
 * changing the layout means editing these arrays and keeping them in step with Width, Height and
 * the region numbers.
 */
using UnityEngine;

/// <summary>
/// The base constructor of CollectHoneyBearsLS runs before this one, so every assignment below
/// overwrites whatever value that constructor chain left in the inherited members.
/// </summary>
public class Level173 : CollectHoneyBearsLS
{
    public Level173()
    {
        // A move limit of 35, replacing any value the base set.
        MaxMoves = 35;
        // Chooses the inherited SpawnSet5Colors set; the CollectGumLevelSettings levels do not
        // assign SpawnSet and keep the base's value.
        SpawnSet = SpawnSet5Colors;
        // This must be assigned before the LevelPart initializer, because PartVCondition and the
        // second region read VictoryCondition at that moment; assigning it later would leave them
        // holding the object the base constructor left.
        VictoryCondition = new CollectHoneyBearsCondition(23);
        // Three score thresholds, given in rising order: 3500, 14000, 16000.
        DefineStarsScore(3500, 14000, 16000);
        LevelPart levelPart;
        // Both grids are rectangular [row, column] arrays of 18 rows of 8 entries, matching Height
        // and Width. The compiler checks only that the rows are equal in length, not that they
        // agree with Width and Height, so a row or column added to one grid must also be added to
        // the other grid and to the size fields.
        levelPart = new LevelPart
        {
            Width = 8,
            Height = 18,
            InitialPos = Vector3.zero,
            BrickMatrix = new BT[,] {
               { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg }, 
               { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg }, 
               { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg }, 
               { BT.Hon2, BT.Hon2, BT.Reg, BT.HBe2, BT.Reg, BT.Reg, BT.Hon2, BT.Hon2 }, 
               { BT.HBe1, BT.Hon2, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Hon2, BT.HBe1 }, 
               { BT.HBe1, BT.Hon2, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Hon2, BT.HBe1 }, 
               { BT.Reg, BT.Hon2, BT.Hon1, BT.Hon1, BT.Hon1, BT.Hon1, BT.Hon2, BT.Reg }, 
               { BT.HBe2, BT.Hon1, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Hon1, BT.HBe2 }, 
               { BT.HBe2, BT.Hon1, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Hon1, BT.HBe2 }, 
               { BT.Reg, BT.Reg, BT.Reg, BT.Hon1, BT.Hon1, BT.Reg, BT.Reg, BT.Reg }, 
               { BT.Reg, BT.Reg, BT.Hon1, BT.Reg, BT.Reg, BT.Hon1, BT.Reg, BT.Reg }, 
               { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg }, 
               { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg }, 
               { BT.HBe1, BT.Reg, BT.Reg, BT.HBe1, BT.HBe1, BT.Reg, BT.Reg, BT.HBe1 }, 
               { BT.Reg, BT.Reg, BT.Reg, BT.HBe1, BT.HBe1, BT.Reg, BT.Reg, BT.Reg }, 
               { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg }, 
               { BT.Reg, BT.HBe2, BT.HBe2, BT.Reg, BT.Reg, BT.HBe2, BT.HBe2, BT.Reg }, 
               { BT.Reg, BT.Reg, BT.HBe2, BT.HBe2, BT.HBe2, BT.HBe2, BT.Reg, BT.Reg }
            },
            PartVCondition = VictoryCondition,
            CandyMatrix = new CandyInfo[,] {
               { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }, 
               { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }, 
               { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }, 
               { LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }, 
               { LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }, 
               { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }, 
               { LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr }, 
               { LevelSettings.Def, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Def }, 
               { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }, 
               { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }, 
               { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }, 
               { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }, 
               { LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Swr }, 
               { LevelSettings.Def, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Def }, 
               { LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr }, 
               { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }, 
               { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }, 
               { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }
            }
        };
        // The first region starts at (1, 10) with its own condition of 9; its start is 9 above the
        // next region's start of 1, the same as the third argument 9.
        levelPart.LevelRegions.Add(new LevelRegion(new GamePosition(1, 10), new CollectHoneyBearsCondition(9), 9));
        // The second region starts at (1, 1) and shares the VictoryCondition object, so its count
        // is the full 23, which is 14 more than the first region's 9.
        levelPart.LevelRegions.Add(new LevelRegion(new GamePosition(1, 1), VictoryCondition, 9));
        // The view list repeats the first region with a separate new CollectHoneyBearsCondition(9)
        // object rather than the one held in LevelRegions.
        levelPart.ViewLevelRegions.Add(new LevelRegion(new GamePosition(1, 10), new CollectHoneyBearsCondition(9), 9));
        // Unlike its LevelRegions counterpart, this entry passes 23 instead of 9 as the third
        // argument, so the two lists are not copies of each other.
        levelPart.ViewLevelRegions.Add(new LevelRegion(new GamePosition(1, 1), VictoryCondition, 23));
        // The part is added only after both region lists are filled, so it is complete when it
        // enters LevelParts.
        LevelParts.Add(levelPart);
    }
}
