/*
 * Defines a find-bears level with 21 moves. Four FrozenBear entries, sized S2x4, S2x1 and S1x2, go
 * into one FindBearsCondition that serves as both VictoryCondition and the part's PartVCondition.
 * The 9 by 9 brick matrix is Fro2 everywhere except six Bhb cells, and the candy matrix is all
 * Def.
 */
using System.Collections.Generic;
using UnityEngine;

public class Level11 : FindBearsLevelSettings
{
    public Level11()
    {
        // The trailing comma after the last entry is accepted by C# collection initializers. Two
        // of the bears are S1x2, at (1,4) and (2,5).
        var bears = new List<FrozenBear>
        {
            new FrozenBear(new GamePosition(7, 6), HiddenObjectSize.S2x4),
            new FrozenBear(new GamePosition(4, 3), HiddenObjectSize.S2x1),
            new FrozenBear(new GamePosition(1, 4), HiddenObjectSize.S1x2),
            new FrozenBear(new GamePosition(2, 5), HiddenObjectSize.S1x2),
        };

        MaxMoves = 21;
        // Set before the LevelPart initializer, since PartVCondition there copies this value when
        // the part is built.
        VictoryCondition = new FindBearsCondition(bears);
        // The first threshold is 6, far below the 2000 and 3000 that follow.
        DefineStarsScore(6, 2000, 3000);

        // The six Bhb cells are two at the top of the middle column and two in each bottom corner.
        // Every other brick cell is Fro2.
        var lp = new LevelPart
        {
            Width = 9,
            Height = 9,
            InitialPos = Vector3.zero,
            BrickMatrix = new BT[,]
            {
                {BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Bhb, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2},
                {BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Bhb, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2},
                {BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2},
                {BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2},
                {BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2},
                {BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2},
                {BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2},
                {BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2},
                {BT.Bhb, BT.Bhb, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Bhb, BT.Bhb}
            },
            PartVCondition = VictoryCondition,

            CandyMatrix = new[,]
            {
                {Def,Def,Def,Def,Def,Def,Def,Def,Def},
                {Def,Def,Def,Def,Def,Def,Def,Def,Def},
                {Def,Def,Def,Def,Def,Def,Def,Def,Def},
                {Def,Def,Def,Def,Def,Def,Def,Def,Def},
                {Def,Def,Def,Def,Def,Def,Def,Def,Def},
                {Def,Def,Def,Def,Def,Def,Def,Def,Def},
                {Def,Def,Def,Def,Def,Def,Def,Def,Def},
                {Def,Def,Def,Def,Def,Def,Def,Def,Def},
                {Def,Def,Def,Def,Def,Def,Def,Def,Def}
            }
        };

        // Appended as the level's only part once its initializer is complete.
        LevelParts.Add(lp);
    }
}
