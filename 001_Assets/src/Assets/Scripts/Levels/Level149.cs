/*
 * Builds a single-part honey-bear level. The constructor sets a 32-move limit, a victory condition
 * for 10 bears and three score values. It then describes an 8 by 8 board as one LevelPart, giving
 * the brick and candy grids cell by cell, and adds that part to LevelParts. The level and the part
 * hold the same condition object.
 */
using UnityEngine;

public class Level149 : CollectHoneyBearsLS
{
    public Level149()
    {
        // 0x20 is 32 moves.
        this.MaxMoves = 0x20;
        // This runs before the LevelPart initializer below because the initializer copies the
        // current VictoryCondition reference into PartVCondition. Moving it later would leave the
        // part with whatever the property held before.
        this.VictoryCondition = new CollectHoneyBearsCondition(10);
        // The hex values are 900, 2000 and 3000, passed in ascending order.
        base.DefineStarsScore(900, 0x7d0, 0xbb8);
        // Both matrix literals have 8 rows of 8 entries, matching Width and Height. Counting
        // literal rows from 0, the brick grid has HBe cells twice in row 4, twice in row 6 and six
        // times in row 7. That makes 10, the same number given to CollectHoneyBearsCondition.
        LevelPart item = new LevelPart
        {
            Width = 8,
            Height = 8,
            InitialPos = Vector3.zero,
            BrickMatrix = new BT[,] { 
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                { BT.Reg, BT.Reg, BT.Hon1, BT.Hon1, BT.Hon1, BT.Hon1, BT.Reg, BT.Reg },
                { BT.Hon2, BT.Hon3, BT.HBe4, BT.Reg, BT.Reg, BT.HBe4, BT.Hon3, BT.Hon2 },
                { BT.Reg, BT.Reg, BT.Hon4, BT.Hon4, BT.Hon4, BT.Hon4, BT.Reg, BT.Reg },
                { BT.HBe3, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.HBe3 },
                { BT.HBe1, BT.HBe3, BT.Reg, BT.HBe3, BT.HBe3, BT.Reg, BT.HBe3, BT.HBe1 }
            },
            PartVCondition = this.VictoryCondition,
            CandyMatrix = new CandyInfo[,] { 
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Swr, LevelSettings.Swr, LevelSettings.VYe, LevelSettings.FBl, LevelSettings.FGr, LevelSettings.VRe, LevelSettings.Swr, LevelSettings.Swr },
                { LevelSettings.FRn, LevelSettings.FRe, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.FYe, LevelSettings.HGr },
                { LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Swr },
                { LevelSettings.Def, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }
            }
        };
        // The part enters the list only after its initializer has filled every grid, so it is
        // complete when added.
        this.LevelParts.Add(item);
    }
}
