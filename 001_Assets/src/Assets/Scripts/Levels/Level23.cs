/*
 * Builds a find-bears level with one 9 by 9 part: eight frozen bears, 30 moves and stars at 1000,
 * 4000 and 6000. The FindBearsCondition is shared by the level and by the part as PartVCondition.
 * Nearly every brick is Fro, except that Bhb fills the two outer cells at each end of the top row.
 * A single Meg candy starts in the middle cell.
 */
using System.Collections.Generic;
using UnityEngine;

public class Level23 : FindBearsLevelSettings
{
    public Level23()
    {
        // Read as 1-based bottom-left cells with rows counted from the bottom, six of these bears
        // sit on Fro2 bricks. For example, (5, 4) with S1x2 covers the Fro2 pair in the centre
        // column. The bears at (1, 3) and (9, 3) lie in the outer columns, on plain Fro.
        List<FrozenBear> bears = new List<FrozenBear>
        {
            new FrozenBear(new GamePosition(1, 3), HiddenObjectSize.S1x2),
            new FrozenBear(new GamePosition(9, 3), HiddenObjectSize.S1x2),
            new FrozenBear(new GamePosition(3, 2), HiddenObjectSize.S2x1),
            new FrozenBear(new GamePosition(6, 2), HiddenObjectSize.S2x1),
            new FrozenBear(new GamePosition(2, 5), HiddenObjectSize.S1x2),
            new FrozenBear(new GamePosition(8, 5), HiddenObjectSize.S1x2),
            new FrozenBear(new GamePosition(4, 7), HiddenObjectSize.S2x1),
            new FrozenBear(new GamePosition(5, 4), HiddenObjectSize.S1x2),
        };

        MaxMoves = 30;
        // This is set before the part initializer, which copies this reference into
        // PartVCondition.
        VictoryCondition = new FindBearsCondition(bears);
        DefineStarsScore(1000, 4000, 6000);
        LevelPart firstPart = new LevelPart
        {
            Width = 9,
            Height = 9,
            InitialPos = Vector3.zero,
            BrickMatrix = new[,]
            {
                { BT.Bhb, BT.Bhb, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Bhb, BT.Bhb },
                { BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro },
                { BT.Fro, BT.Fro, BT.Fro, BT.Fro2, BT.Fro2, BT.Fro, BT.Fro, BT.Fro, BT.Fro },
                { BT.Fro, BT.Fro2, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro2, BT.Fro },
                { BT.Fro, BT.Fro2, BT.Fro, BT.Fro, BT.Fro2, BT.Fro, BT.Fro, BT.Fro2, BT.Fro },
                { BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro2, BT.Fro, BT.Fro, BT.Fro, BT.Fro },
                { BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro },
                { BT.Fro, BT.Fro, BT.Fro2, BT.Fro2, BT.Fro, BT.Fro2, BT.Fro2, BT.Fro, BT.Fro },
                { BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro },
            },

            PartVCondition = VictoryCondition,
            CandyMatrix = new[,]
            {
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Meg, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
            }
        };

        LevelParts.Add(firstPart);
    }
}
