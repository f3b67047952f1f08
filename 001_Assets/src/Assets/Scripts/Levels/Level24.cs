/*
 * Builds a bear-finding level on one board of 8 columns by 9 rows. Twelve FrozenBear entries go
 * into a FindBearsCondition. That condition becomes the level's VictoryCondition and is also
 * handed to the board part. Brick and candy layouts fill the part before it is added to
 * LevelParts.
 */
using System.Collections.Generic;
using UnityEngine;

public class Level24 : FindBearsLevelSettings
{
    public Level24()
    {
        // Twelve entries, each a GamePosition paired with a HiddenObjectSize; the trailing comma
        // after the last entry is legal C# and adds no element.
        List<FrozenBear> bears = new List<FrozenBear>
        {
            new FrozenBear(new GamePosition(1, 1), HiddenObjectSize.S2x4),
            new FrozenBear(new GamePosition(7, 1), HiddenObjectSize.S1x2),
            new FrozenBear(new GamePosition(3, 3), HiddenObjectSize.S1x2),
            new FrozenBear(new GamePosition(6, 3), HiddenObjectSize.S1x2),
            new FrozenBear(new GamePosition(3, 5), HiddenObjectSize.S2x1),
            new FrozenBear(new GamePosition(6, 5), HiddenObjectSize.S2x1),
            new FrozenBear(new GamePosition(2, 8), HiddenObjectSize.S2x1),
            new FrozenBear(new GamePosition(7, 8), HiddenObjectSize.S2x1),
            new FrozenBear(new GamePosition(5, 5), HiddenObjectSize.S1x2),
            new FrozenBear(new GamePosition(6, 7), HiddenObjectSize.S1x2),
            new FrozenBear(new GamePosition(4, 8), HiddenObjectSize.S2x1),
            new FrozenBear(new GamePosition(7, 4), HiddenObjectSize.S2x1),
        };

        MaxMoves = 22;
        // Must stay above the LevelPart initializer, which reads VictoryCondition into
        // PartVCondition; the level and its part then hold the same condition object.
        VictoryCondition = new FindBearsCondition(bears);
        DefineStarsScore(100, 9000, 10000);
        // Width 8 and Height 9 match the 8 entries per row and the 9 rows of both matrices, but
        // nothing here ties them together, so a resized layout needs both numbers changed by hand.
        // C# rejects a rectangular array whose rows differ in length. The brick rows mirror left
        // to right, e.g. CFr2 sits in columns 3 and 6 of the second row.
        LevelPart firstPart = new LevelPart
        {
            Width = 8,
            Height = 9,
            InitialPos = Vector3.zero,
            BrickMatrix = new[,]
            {
                { BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2 },
                { BT.Fro2, BT.Fro2, BT.CFr2, BT.Fro2, BT.Fro2, BT.CFr2, BT.Fro2, BT.Fro2 },
                { BT.Fro2, BT.Fro2, BT.Fro2, BT.CFr2, BT.CFr2, BT.Fro2, BT.Fro2, BT.Fro2 },
                { BT.Fro2, BT.Fro2, BT.Fro2, BT.CFr2, BT.CFr2, BT.Fro2, BT.Fro2, BT.Fro2 },
                { BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2 },
                { BT.Fro2, BT.Fro2, BT.Fro2, BT.CFr2, BT.CFr2, BT.Fro2, BT.Fro2, BT.Fro2 },
                { BT.Fro2, BT.Fro2, BT.CFr2, BT.CFr2, BT.CFr2, BT.CFr2, BT.Fro2, BT.Fro2 },
                { BT.Cag, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Cag },
                { BT.Fro2, BT.Cag, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Cag, BT.Fro2 },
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
                { CPu, Def, Def, Def, Def, Def, Def, CRe },
            }
        };

        // The level's only part; the board built above belongs to the level only once it is added
        // here.
        LevelParts.Add(firstPart);
    }
}
