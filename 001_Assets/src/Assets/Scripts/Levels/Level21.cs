/*
 * Builds a find-bears level with one part, 8 wide and 9 high: six frozen bears, 30 moves and star
 * scores of 500, 3000 and 4500. A FindBearsCondition is made from the bear list. That same object
 * serves both as the level's VictoryCondition and as the part's PartVCondition. The brick layout
 * is drawn around the bears, and every candy cell starts as Def.
 */
using System.Collections.Generic;
using UnityEngine;

public class Level21 : FindBearsLevelSettings
{
    public Level21()
    {
        // The positions fit the bricks when each is read as the footprint's bottom-left cell,
        // 1-based, with rows counted from the bottom. For example, (1, 2) with S2x1 covers the two
        // Fro2 bricks at the left of the second matrix row from the bottom. Likewise, (4, 3) with
        // S2x4 covers the 2 by 4 block of Fro bricks.
        List<FrozenBear> bears = new List<FrozenBear>
        {
            new FrozenBear(new GamePosition(1, 2), HiddenObjectSize.S2x1),
            new FrozenBear(new GamePosition(7, 2), HiddenObjectSize.S2x1),
            new FrozenBear(new GamePosition(4, 3), HiddenObjectSize.S2x4),
            new FrozenBear(new GamePosition(2, 6), HiddenObjectSize.S1x2),
            new FrozenBear(new GamePosition(7, 6), HiddenObjectSize.S1x2),
            new FrozenBear(new GamePosition(4, 8), HiddenObjectSize.S2x1),
        };

        MaxMoves = 30;
        // This must be set before the part initializer below, which copies the reference into
        // PartVCondition; set afterwards, the part would hold the earlier value.
        VictoryCondition = new FindBearsCondition(bears);
        DefineStarsScore(500, 3000, 4500);
        LevelPart firstPart = new LevelPart
        {
            Width = 8,
            Height = 9,
            InitialPos = Vector3.zero,
            BrickMatrix = new[,]
            {
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                { BT.Reg, BT.Reg, BT.Reg, BT.Fro2, BT.Fro2, BT.Reg, BT.Reg, BT.Reg },
                { BT.Reg, BT.Fro2, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Fro2, BT.Reg },
                { BT.Reg, BT.Fro2, BT.Reg, BT.Fro, BT.Fro, BT.Reg, BT.Fro2, BT.Reg },
                { BT.Reg, BT.Reg, BT.Reg, BT.Fro, BT.Fro, BT.Reg, BT.Reg, BT.Reg },
                { BT.Reg, BT.Reg, BT.Reg, BT.Fro, BT.Fro, BT.Reg, BT.Reg, BT.Reg },
                { BT.Reg, BT.Reg, BT.Reg, BT.Fro, BT.Fro, BT.Reg, BT.Reg, BT.Reg },
                { BT.Fro2, BT.Fro2, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Fro2, BT.Fro2 },
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
            },

            PartVCondition = VictoryCondition,
            CandyMatrix = new[,]
            {
                { Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def },
            }
        };

        LevelParts.Add(firstPart);
    }
}
