/*
 * Defines a bear-finding level on a 9-by-9 board, using SpawnSet5Colors and 34 moves. Thirteen
 * FrozenBear entries in four sizes make up the FindBearsCondition shared by the level and its one
 * part. That part, with brick and candy layouts, is added to LevelParts.
 */
using System.Collections.Generic;
using UnityEngine;

public class Level27 : FindBearsLevelSettings
{
    public Level27()
    {
        SpawnSet = SpawnSet5Colors;
        // The three values run from 4500 to 20000, a wider spread than in the neighbouring levels.
        DefineStarsScore(4500, 10000, 20000);
        // Thirteen entries in the sizes S1x2, S2x1, S2x4 and S4x2. The list is not ordered by
        // position: (5, 8) comes first and (2, 9) last. Row values reach 9, equal to Height.
        List<FrozenBear> bears = new List<FrozenBear>
        {
            new FrozenBear(new GamePosition(5, 8), HiddenObjectSize.S1x2),
            new FrozenBear(new GamePosition(3, 4), HiddenObjectSize.S2x4),
            new FrozenBear(new GamePosition(6, 4), HiddenObjectSize.S2x4),
            new FrozenBear(new GamePosition(5, 4), HiddenObjectSize.S1x2),
            new FrozenBear(new GamePosition(5, 6), HiddenObjectSize.S1x2),
            new FrozenBear(new GamePosition(4, 8), HiddenObjectSize.S1x2),
            new FrozenBear(new GamePosition(8, 4), HiddenObjectSize.S2x1),
            new FrozenBear(new GamePosition(4, 2), HiddenObjectSize.S4x2),
            new FrozenBear(new GamePosition(6, 8), HiddenObjectSize.S1x2),
            new FrozenBear(new GamePosition(3, 2), HiddenObjectSize.S1x2),
            new FrozenBear(new GamePosition(8, 5), HiddenObjectSize.S2x1),
            new FrozenBear(new GamePosition(7, 9), HiddenObjectSize.S2x1),
            new FrozenBear(new GamePosition(2, 9), HiddenObjectSize.S2x1),
        };

        MaxMoves = 34;
        // Must precede the initializer, which copies it into PartVCondition.
        VictoryCondition = new FindBearsCondition(bears);
        // Every brick row mirrors left to right, and Bhb or Hb ends each of the first four rows on
        // both sides. The candy layout is not mirrored. Its seventh row holds CBl, Meg and WBl in
        // columns 4 to 6. Its fifth row has Meg in columns 2 and 8, the same cells that are CFr2
        // in the brick layout.
        LevelPart firstPart = new LevelPart
        {
            Width = 9,
            Height = 9,
            InitialPos = Vector3.zero,
            BrickMatrix = new[,]
            {
                { BT.Bhb, BT.CuFr2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.CuFr2, BT.Bhb },
                { BT.Bhb, BT.CuFr2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.CuFr2, BT.Bhb },
                { BT.Hb, BT.CuFr2, BT.Cu3Fr2, BT.Cu3Fr2, BT.Fro2, BT.Cu3Fr2, BT.Cu3Fr2, BT.CuFr2, BT.Hb },
                { BT.Bhb, BT.Cu2Fr2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Cu2Fr2, BT.Bhb },
                { BT.Cu2Fr2, BT.CFr2, BT.Cu2Fr2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Cu2Fr2, BT.CFr2, BT.Cu2Fr2 },
                { BT.Cu4Fr2, BT.Cu2Fr2, BT.Cu2Fr2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Cu2Fr2, BT.Cu2Fr2, BT.Cu4Fr2 },
                { BT.Fro2, BT.Fro2, BT.Cu2Fr2, BT.CFr2, BT.CFr2, BT.CFr2, BT.Cu2Fr2, BT.Fro2, BT.Fro2 },
                { BT.CuFr2, BT.CuFr2, BT.Cu3Fr2, BT.Cu3Fr2, BT.Cu3Fr2, BT.Cu3Fr2, BT.Cu3Fr2, BT.CuFr2, BT.CuFr2 },
                { BT.Bhb, BT.Bhb, BT.Bhb, BT.Cu3Fr2, BT.Cu3Fr2, BT.Cu3Fr2, BT.Bhb, BT.Bhb, BT.Bhb },
            },

            PartVCondition = VictoryCondition,
            CandyMatrix = new[,]
            {
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Meg, Def, Def, Def, Def, Def, Meg, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, CBl, Meg, WBl, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
            }
        };

        // The single part of this level, added once its matrices are complete.
        LevelParts.Add(firstPart);
    }
}
