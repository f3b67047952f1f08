/*
 * Defines a honey-bear level 7 wide and 18 high, split into two regions that each carry a
 * bear-collection condition. The region at GamePosition(1, 10) has its own condition for 10 bears,
 * and the region at (1, 1) uses the level-wide condition for 17. The upper ten literal rows of the
 * brick grid hold 10 HBe cells and the bottom two rows hold 7 more, 17 in all, the number given to
 * the level's condition. Each region is registered twice, once in LevelRegions and once in
 * ViewLevelRegions.
 */
using UnityEngine;

public class Level153 : CollectHoneyBearsLS
{
    public Level153()
    {
        // 0x25 is 37 moves.
        this.MaxMoves = 0x25;
        base.SpawnSet = base.SpawnSet5Colors;
        // 0x11 is 17. This one object is later shared by PartVCondition and by the (1, 1) region
        // in both region lists.
        this.VictoryCondition = new CollectHoneyBearsCondition(0x11);
        // The hex values are 3500, 14000 and 16000.
        base.DefineStarsScore(0xdac, 0x36b0, 0x3e80);
        // Height 0x12 is 18, matching the 18 rows in each matrix literal. Literal rows 9 to 13 of
        // the brick grid are all Reg, and row 15 has three Cag cells between Hon3 cells. The HBe
        // cells fall in rows 6 to 8 (3, 5 and 2) and in rows 16 and 17 (4 and 3).
        LevelPart item = new LevelPart
        {
            Width = 7,
            Height = 0x12,
            InitialPos = Vector3.zero,
            BrickMatrix = new BT[,] { 
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                { BT.Reg, BT.Hon1, BT.Reg, BT.Hon1, BT.Reg, BT.Hon1, BT.Reg },
                { BT.Hon2, BT.Reg, BT.Hon2, BT.Reg, BT.Hon2, BT.Reg, BT.Hon2 },
                { BT.Reg, BT.Hon2, BT.Hon2, BT.Hon2, BT.Hon2, BT.Hon2, BT.Reg },
                { BT.Hon2, BT.Hon2, BT.Hon2, BT.Hon2, BT.Hon2, BT.Hon2, BT.Hon2 },
                { BT.Reg, BT.HBe2, BT.Hon3, BT.HBe2, BT.Hon3, BT.HBe2, BT.Reg },
                { BT.Hon2, BT.HBe2, BT.HBe1, BT.HBe2, BT.HBe1, BT.HBe2, BT.Hon2 },
                { BT.Reg, BT.Reg, BT.HBe1, BT.Reg, BT.HBe1, BT.Reg, BT.Reg },
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                { BT.Hon1, BT.Hon3, BT.Hon1, BT.Hon3, BT.Hon1, BT.Hon3, BT.Hon1 },
                { BT.Hon3, BT.Cag, BT.Hon3, BT.Cag, BT.Hon3, BT.Cag, BT.Hon3 },
                { BT.Hon2, BT.HBe2, BT.HBe2, BT.Hon2, BT.HBe2, BT.HBe2, BT.Hon2 },
                { BT.HBe1, BT.Reg, BT.Reg, BT.HBe1, BT.Reg, BT.Reg, BT.HBe1 }
            },
            PartVCondition = this.VictoryCondition,
            CandyMatrix = new CandyInfo[,] { 
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Swr, LevelSettings.Def, LevelSettings.FBl, LevelSettings.Def, LevelSettings.FGr, LevelSettings.Def, LevelSettings.Swr },
                { LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def },
                { LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr },
                { LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr },
                { LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr },
                { LevelSettings.Swr, LevelSettings.Def, LevelSettings.Meg, LevelSettings.HOr, LevelSettings.Meg, LevelSettings.Def, LevelSettings.Swr },
                { LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Swr, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Swr },
                { LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Swr, LevelSettings.VGr, LevelSettings.Swr, LevelSettings.HRe, LevelSettings.Swr, LevelSettings.VBl, LevelSettings.Swr },
                { LevelSettings.Swr, LevelSettings.FRe, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.FBl, LevelSettings.Swr },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }
            }
        };
        // This region gets a new CollectHoneyBearsCondition(10). The matching ViewLevelRegions
        // entry below creates another, so the two entries at (1, 10) do not share a condition
        // instance.
        item.LevelRegions.Add(new LevelRegion(new GamePosition(1, 10), new CollectHoneyBearsCondition(10), 9));
        // The (1, 1) region reuses this.VictoryCondition, so it, the level and the part's
        // PartVCondition all point to the same object.
        item.LevelRegions.Add(new LevelRegion(new GamePosition(1, 1), this.VictoryCondition, 9));
        // Same position and bear count as the first LevelRegions entry, but built with a separate
        // condition object.
        item.ViewLevelRegions.Add(new LevelRegion(new GamePosition(1, 10), new CollectHoneyBearsCondition(10), 9));
        // Same position and condition object as the second LevelRegions entry, but the last
        // argument here is 0x11 (17) instead of 9.
        item.ViewLevelRegions.Add(new LevelRegion(new GamePosition(1, 1), this.VictoryCondition, 0x11));
        // Both region lists are filled before the part is added, so it enters LevelParts with its
        // regions already attached.
        this.LevelParts.Add(item);
    }
}
