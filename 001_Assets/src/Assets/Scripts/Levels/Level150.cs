/*
 * Sets up a 9 by 9 honey-bear level that asks for 18 bears, with 28 moves, SpawnSet5Colors and
 * three score values. The brick grid is mirror-symmetric about its middle entry in every row. Its
 * bottom three literal rows hold six HBe cells each, 18 in all, the count given to
 * CollectHoneyBearsCondition. The single LevelPart shares the level's condition object and is
 * added to LevelParts at the end.
 */
using UnityEngine;

public class Level150 : CollectHoneyBearsLS
{
    public Level150()
    {
        // 0x1c is 28 moves. None of the assignments up to the part initializer reads another, so
        // their order among themselves carries no dependency.
        this.MaxMoves = 0x1c;
        base.SpawnSet = base.SpawnSet5Colors;
        // 0x12 is 18, matching the six HBe cells in each of literal rows 6, 7 and 8 of the brick
        // grid.
        this.VictoryCondition = new CollectHoneyBearsCondition(0x12);
        // The hex values are 1400, 5500 and 7500.
        base.DefineStarsScore(0x578, 0x157c, 0x1d4c);
        // Entry 4 of literal rows 6 to 8 is Bhb in the brick grid, flanked by Hon4 cells. In those
        // same rows the candy grid puts FRn at entries 3 and 6, so the candies are not mirrored
        // the way the bricks are. Literal row 3 of the candy grid also differs from side to side,
        // with HGr at one end and HRe at the other.
        LevelPart item = new LevelPart
        {
            Width = 9,
            Height = 9,
            InitialPos = Vector3.zero,
            BrickMatrix = new BT[,] { 
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                { BT.Hon2, BT.Reg, BT.Hon2, BT.Hon1, BT.Hon1, BT.Hon1, BT.Hon2, BT.Reg, BT.Hon2 },
                { BT.Reg, BT.Hon4, BT.Hon1, BT.Reg, BT.Reg, BT.Reg, BT.Hon1, BT.Hon4, BT.Reg },
                { BT.Hon3, BT.Hon5, BT.Hon3, BT.Hon4, BT.Hon3, BT.Hon4, BT.Hon3, BT.Hon5, BT.Hon3 },
                { BT.HBe4, BT.HBe5, BT.HBe1, BT.Hon4, BT.Bhb, BT.Hon4, BT.HBe1, BT.HBe5, BT.HBe4 },
                { BT.HBe3, BT.HBe4, BT.HBe2, BT.Hon4, BT.Bhb, BT.Hon4, BT.HBe2, BT.HBe4, BT.HBe3 },
                { BT.HBe2, BT.HBe3, BT.HBe3, BT.Hon4, BT.Bhb, BT.Hon4, BT.HBe3, BT.HBe3, BT.HBe2 }
            },
            PartVCondition = this.VictoryCondition,
            CandyMatrix = new CandyInfo[,] { 
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Swr, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Swr },
                { LevelSettings.HGr, LevelSettings.Def, LevelSettings.FRn, LevelSettings.VRe, LevelSettings.VYe, LevelSettings.VBl, LevelSettings.FRn, LevelSettings.Def, LevelSettings.HRe },
                { LevelSettings.Swr, LevelSettings.Def, LevelSettings.FRn, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.FRn, LevelSettings.Def, LevelSettings.Swr },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Meg, LevelSettings.HGr, LevelSettings.Meg, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.FRn, LevelSettings.Def, LevelSettings.Def, LevelSettings.FRn, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.FRn, LevelSettings.Def, LevelSettings.Def, LevelSettings.FRn, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.FRn, LevelSettings.Def, LevelSettings.Def, LevelSettings.FRn, LevelSettings.Def, LevelSettings.Def }
            }
        };
        // The part is added only after its initializer has read VictoryCondition and filled both
        // grids.
        this.LevelParts.Add(item);
    }
}
