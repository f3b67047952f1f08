/*
 * Sets up a bear-finding level on a 9-by-9 board and switches SpawnSet to SpawnSet7Colors.
 * Thirteen FrozenBear entries form one FindBearsCondition, which serves as both the level's
 * VictoryCondition and the part's PartVCondition. A single part with brick and candy layouts is
 * then added to LevelParts.
 */
using System.Collections.Generic;
using UnityEngine;

public class Level25 : FindBearsLevelSettings
{
    public Level25()
    {
        // Replaces the inherited SpawnSet; Level24 and Level26 leave theirs unchanged.
        SpawnSet = SpawnSet7Colors;
        DefineStarsScore(100, 5000, 7000);
        // Thirteen entries. Five of them share row value 1 and sit at column values 1, 3, 5, 7 and
        // 9, so the highest column value equals Width.
        List<FrozenBear> bears = new List<FrozenBear>
        {
            new FrozenBear(new GamePosition(1, 1), HiddenObjectSize.S1x2),
            new FrozenBear(new GamePosition(3, 1), HiddenObjectSize.S1x2),
            new FrozenBear(new GamePosition(5, 1), HiddenObjectSize.S1x2),
            new FrozenBear(new GamePosition(7, 1), HiddenObjectSize.S1x2),
            new FrozenBear(new GamePosition(9, 1), HiddenObjectSize.S1x2),
            new FrozenBear(new GamePosition(3, 3), HiddenObjectSize.S2x1),
            new FrozenBear(new GamePosition(5, 3), HiddenObjectSize.S2x1),
            new FrozenBear(new GamePosition(7, 3), HiddenObjectSize.S2x1),
            new FrozenBear(new GamePosition(2, 6), HiddenObjectSize.S1x2),
            new FrozenBear(new GamePosition(4, 6), HiddenObjectSize.S2x1),
            new FrozenBear(new GamePosition(6, 6), HiddenObjectSize.S2x1),
            new FrozenBear(new GamePosition(1, 6), HiddenObjectSize.S1x2),
            new FrozenBear(new GamePosition(7, 8), HiddenObjectSize.S2x1),
        };

        MaxMoves = 35;
        // Assigned before the LevelPart initializer reads it into PartVCondition, so both refer to
        // one object.
        VictoryCondition = new FindBearsCondition(bears);
        // Both matrices have nine rows of nine, matching Width and Height. The fifth brick row
        // alternates CuFr, Cag and Fro, unlike the rows around it. The fifth candy row places Meg
        // in columns 3 and 7, the same columns that hold CuFr2 in brick rows 3, 4 and 6 and CuFr
        // in row 7.
        LevelPart firstPart = new LevelPart
        {
            Width = 9,
            Height = 9,
            InitialPos = Vector3.zero,
            BrickMatrix = new[,]
            {
                { BT.Bhb, BT.Bhb, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Bhb, BT.Bhb },
                { BT.Fro, BT.Fro2, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro },
                { BT.Fro, BT.Fro, BT.CuFr2, BT.Fro, BT.Fro, BT.Fro, BT.CuFr2, BT.Fro, BT.Fro },
                { BT.Fro, BT.Fro, BT.CuFr2, BT.Fro, BT.Fro, BT.Fro, BT.CuFr2, BT.Fro, BT.Fro },
                { BT.CuFr, BT.Cag, BT.Fro, BT.Cag, BT.Fro, BT.Cag, BT.Fro, BT.Cag, BT.CuFr },
                { BT.Fro, BT.Fro, BT.CuFr2, BT.Fro, BT.Fro, BT.Fro, BT.CuFr2, BT.Fro, BT.Fro },
                { BT.Fro, BT.Fro, BT.CuFr, BT.Fro, BT.Fro, BT.Fro, BT.CuFr, BT.Fro, BT.Fro },
                { BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro },
                { BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro },
            },

            PartVCondition = VictoryCondition,
            CandyMatrix = new[,]
            {
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Meg, Def, Def, Def, Meg, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
            }
        };

        // The level has this single part; without the call the board above is not used.
        LevelParts.Add(firstPart);
    }
}
