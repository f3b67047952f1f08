/*
 * Sets up a find-the-bears level with six frozen bears hidden under one 9 by 9 part, 26 moves and
 * three star scores. The same FindBearsCondition serves as both the level's victory condition and
 * the part's, so both count the same bears.
 */
using System.Collections.Generic;
using UnityEngine;

public class Level20 : FindBearsLevelSettings
{
    public Level20()
    {
        // Each bear gets a start cell and a size; six bears give a progress target of 6 through
        // FindBearsCondition.GetProgressTarget.
        List<FrozenBear> bears = new List<FrozenBear>
        {
            new FrozenBear(new GamePosition(3, 8), HiddenObjectSize.S2x1),
            new FrozenBear(new GamePosition(6, 8), HiddenObjectSize.S2x1),
            new FrozenBear(new GamePosition(2, 4), HiddenObjectSize.S1x2),
            new FrozenBear(new GamePosition(8, 4), HiddenObjectSize.S1x2),
            new FrozenBear(new GamePosition(5, 5), HiddenObjectSize.S1x2),
            new FrozenBear(new GamePosition(4, 2), HiddenObjectSize.S2x1),
        };

        // The player has 26 moves to find all six bears.
        MaxMoves = 26;
        VictoryCondition = new FindBearsCondition(bears);
        // Score thresholds for the three stars, lowest first.
        DefineStarsScore(1000, 2500, 3500);
        // Both matrices are 9 by 9 to match Width and Height, and every candy cell uses Def.
        LevelPart firstPart = new LevelPart
        {
            Width = 9,
            Height = 9,
            InitialPos = Vector3.zero,
            BrickMatrix = new[,]
            {
                { BT.Bhb, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Bhb },
                { BT.Fro, BT.Fro, BT.Fro2, BT.Fro2, BT.Fro, BT.Fro2, BT.Fro2, BT.Fro, BT.Fro },
                { BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro },
                { BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro2, BT.Fro, BT.Fro, BT.Fro, BT.Fro },
                { BT.Fro, BT.Fro2, BT.Fro, BT.Fro, BT.Fro2, BT.Fro, BT.Fro, BT.Fro2, BT.Fro },
                { BT.Fro, BT.Fro2, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro2, BT.Fro },
                { BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro },
                { BT.Fro, BT.Fro, BT.Fro, BT.Fro2, BT.Fro2, BT.Fro, BT.Fro, BT.Fro, BT.Fro },
                { BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro },
            },

            PartVCondition = VictoryCondition,
            CandyMatrix = new[,]
            {
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
            }
        };

        LevelParts.Add(firstPart);
    }
}
