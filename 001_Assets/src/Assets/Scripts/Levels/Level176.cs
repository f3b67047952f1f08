/*
 * Builds a tall single-part level: a 7-wide, 36-high brick grid with a matching candy grid, a
 * 56-move limit, the 5-color spawn set, a goal of 23 and three score thresholds. Four regions are
 * attached twice, to LevelRegions and to ViewLevelRegions, starting at y = 28, 19, 10 and 1, each
 * 9 apart. The LevelRegions conditions rise 5, 11, 17, 23, while the matching view conditions are
 * 5, 6, 6. The final entry of each list reuses VictoryCondition, so changing the goal or any stage
 * count means updating both lists together.
 */
using UnityEngine;

/// <summary>
/// The CollectHoneyBearsLS constructor runs before this one, and the assignments below overwrite
/// what it set.
/// </summary>
public class Level176 : CollectHoneyBearsLS
{
    public Level176()
    {
        // At 56, this is the largest move limit among these levels, for a board 36 rows high, four
        // times the height of the 9-high boards.
        MaxMoves = 56;
        // Selects the inherited 5-color spawn set; without this line the base's choice would stay.
        SpawnSet = SpawnSet5Colors;
        // This is assigned before the LevelPart below because PartVCondition and both final region
        // entries take this object. Its 23 continues the LevelRegions sequence 5, 11, 17 by the
        // same step of 6.
        VictoryCondition = new CollectHoneyBearsCondition(23);
        // The same thresholds as Level173, 3500, 14000 and 16000, in rising order.
        DefineStarsScore(3500, 14000, 16000);
        LevelPart levelPart;
        // Both grids are [row, column] arrays of 36 rows by 7 entries, matching Height and Width.
        // The compiler does not tie them to those fields, so a row added to one grid must be added
        // to the other and Height raised to match.
        levelPart = new LevelPart
        {
            Width = 7,
            Height = 36,
            InitialPos = Vector3.zero,
            BrickMatrix = new BT[,] {
           { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg }, 
            { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg }, 
            { BT.Reg, BT.Hon2, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg }, 
            { BT.Hon2, BT.HBe3, BT.Hon2, BT.Reg, BT.Reg, BT.Reg, BT.Reg }, 
            { BT.Reg, BT.Hon3, BT.HBe3, BT.Hon2, BT.Reg, BT.Reg, BT.Reg }, 
            { BT.Reg, BT.Reg, BT.Hon3, BT.HBe3, BT.Hon2, BT.Reg, BT.Reg }, 
            { BT.Reg, BT.Reg, BT.Reg, BT.Hon3, BT.HBe3, BT.Hon2, BT.Reg }, 
            { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Hon3, BT.HBe3, BT.Hon2 }, 
            { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Hon3, BT.Reg }, 
            { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg }, 
            { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg }, 
            { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg }, 
            { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg }, 
            { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg }, 
            { BT.Reg, BT.Hon2, BT.Reg, BT.Hon2, BT.Reg, BT.Hon2, BT.Reg }, 
            { BT.Reg, BT.Hon1, BT.Reg, BT.Hon1, BT.Reg, BT.Hon1, BT.Reg }, 
            { BT.Bhb, BT.HBe2, BT.Bhb, BT.HBe2, BT.Bhb, BT.HBe2, BT.Bhb }, 
            { BT.Bhb, BT.HBe2, BT.Bhb, BT.HBe2, BT.Bhb, BT.HBe2, BT.Bhb }, 
            { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb }, 
            { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb }, 
            { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb }, 
            { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb }, 
            { BT.Hon2, BT.HBe2, BT.Hon2, BT.Reg, BT.Reg, BT.Reg, BT.Bhb }, 
            { BT.HBe2, BT.Hon1, BT.HBe2, BT.Reg, BT.Reg, BT.Reg, BT.Bhb }, 
            { BT.Hon2, BT.HBe2, BT.Hon2, BT.Reg, BT.Reg, BT.Reg, BT.Bhb }, 
            { BT.HBe2, BT.Hon1, BT.HBe2, BT.Reg, BT.Reg, BT.Reg, BT.Bhb }, 
            { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb }, 
            { BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb }, 
            { BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb }, 
            { BT.Bhb, BT.Hon2, BT.Hon2, BT.Reg, BT.Reg, BT.Reg, BT.Bhb }, 
            { BT.Bhb, BT.HBe1, BT.Hon1, BT.Reg, BT.Reg, BT.Reg, BT.Bhb }, 
            { BT.Bhb, BT.HBe1, BT.Hon1, BT.Reg, BT.Reg, BT.Reg, BT.Bhb }, 
            { BT.Bhb, BT.HBe1, BT.Hon2, BT.Reg, BT.Reg, BT.Reg, BT.Bhb }, 
            { BT.Bhb, BT.Bhb, BT.Hon1, BT.Hon1, BT.Hon1, BT.Hon2, BT.Bhb }, 
            { BT.Bhb, BT.Bhb, BT.Bhb, BT.Hon2, BT.HBe2, BT.HBe2, BT.Bhb }, 
            { BT.Bhb, BT.Bhb, BT.Bhb, BT.Hon2, BT.HBe2, BT.HBe2, BT.Bhb }
            },
            PartVCondition = VictoryCondition,
            CandyMatrix = new CandyInfo[,] {
            { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }, 
            { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }, 
            { LevelSettings.Def, LevelSettings.FRn, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }, 
            { LevelSettings.FRn, LevelSettings.Def, LevelSettings.FRn, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }, 
            { LevelSettings.Swr, LevelSettings.FRn, LevelSettings.Swr, LevelSettings.FRn, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Swr }, 
            { LevelSettings.Def, LevelSettings.Swr, LevelSettings.Meg, LevelSettings.Swr, LevelSettings.FRn, LevelSettings.Swr, LevelSettings.Def }, 
            { LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.FRn, LevelSettings.Def, LevelSettings.FRn, LevelSettings.Def }, 
            { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.FRn, LevelSettings.Def, LevelSettings.FRn }, 
            { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }, 
            { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }, 
            { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }, 
            { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }, 
            { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }, 
            { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }, 
            { LevelSettings.Def, LevelSettings.FRn, LevelSettings.Def, LevelSettings.FRn, LevelSettings.Def, LevelSettings.FRn, LevelSettings.Def }, 
            { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Meg, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }, 
            { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }, 
            { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }, 
            { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }, 
            { LevelSettings.Def, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def }, 
            { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def }, 
            { LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def }, 
            { LevelSettings.Meg, LevelSettings.Def, LevelSettings.FRn, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def }, 
            { LevelSettings.FRn, LevelSettings.Def, LevelSettings.FRn, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def }, 
            { LevelSettings.Def, LevelSettings.FRn, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }, 
            { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }, 
            { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }, 
            { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }, 
            { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }, 
            { LevelSettings.Def, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }, 
            { LevelSettings.Def, LevelSettings.Def, LevelSettings.FRn, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }, 
            { LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }, 
            { LevelSettings.Def, LevelSettings.Def, LevelSettings.FRn, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }, 
            { LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.FRn, LevelSettings.Swr, LevelSettings.Def }, 
            { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }, 
            { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }
            }
        };
        // The highest-starting region, at (1, 28), has a condition of 5. It is listed first, and
        // the starts go down in steps of 9, matching the third argument, through 19 and 10 to 1.
        levelPart.LevelRegions.Add(new LevelRegion(new GamePosition(1, 28), new CollectHoneyBearsCondition(5), 9));
        // At (1, 19) the condition is 11, which is the first region's 5 plus 6 more.
        levelPart.LevelRegions.Add(new LevelRegion(new GamePosition(1, 19), new CollectHoneyBearsCondition(11), 9));
        // At (1, 10) the condition is 17, another 6 on top of 11.
        levelPart.LevelRegions.Add(new LevelRegion(new GamePosition(1, 10), new CollectHoneyBearsCondition(17), 9));
        // The last region shares the VictoryCondition object of 23, again 6 more than 17, so this
        // stage uses the level goal itself rather than a separate count.
        levelPart.LevelRegions.Add(new LevelRegion(new GamePosition(1, 1), VictoryCondition, 9));
        // The view entries repeat the same start positions with the third argument 9, but each one
        // gets its own new condition object rather than sharing the LevelRegions one.
        levelPart.ViewLevelRegions.Add(new LevelRegion(new GamePosition(1, 28), new CollectHoneyBearsCondition(5), 9));
        // The view count here is 6, the difference 11 - 5, where LevelRegions holds the running
        // total of 11.
        levelPart.ViewLevelRegions.Add(new LevelRegion(new GamePosition(1, 19), new CollectHoneyBearsCondition(6), 9));
        // Again 6, the difference 17 - 11; changing a LevelRegions total means changing this
        // difference to match.
        levelPart.ViewLevelRegions.Add(new LevelRegion(new GamePosition(1, 10), new CollectHoneyBearsCondition(6), 9));
        // This reuses VictoryCondition as LevelRegions does, but passes 24 instead of 9 as the
        // third argument.
        levelPart.ViewLevelRegions.Add(new LevelRegion(new GamePosition(1, 1), VictoryCondition, 24));
        // The part enters LevelParts only after all eight region entries are attached.
        LevelParts.Add(levelPart);
    }
}
