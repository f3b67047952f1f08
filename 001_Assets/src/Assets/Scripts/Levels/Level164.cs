/*
 * Configures a single-part find-bears level with SpawnSet5Colors and 18 moves: five FrozenBear
 * entries feed a FindBearsCondition that also serves as the part's PartVCondition. The brick
 * layout is Fro2 throughout except for Ho1Fr2, Ho2Fr2 and Hon1 cells in the lower six rows, and
 * the candy layout mixes Swr, F-, V-, H- and Meg entries.
 */
using UnityEngine;
using System.Collections.Generic;

public class Level164 : FindBearsLevelSettings
{
    public Level164()
    {
        SpawnSet = SpawnSet5Colors;

        // The bears use the sizes S2x4, S1x2, S3x6 and S2x1, with S1x2 appearing twice, and the
        // list is handed unchanged to the condition.
        var bearsOnBoard = new List<FrozenBear>
        {
            new FrozenBear(new GamePosition(1, 3), HiddenObjectSize.S2x4),
            new FrozenBear(new GamePosition(3, 2), HiddenObjectSize.S1x2),
            new FrozenBear(new GamePosition(5, 4), HiddenObjectSize.S3x6),
            new FrozenBear(new GamePosition(8, 1), HiddenObjectSize.S1x2),
            new FrozenBear(new GamePosition(8, 6), HiddenObjectSize.S2x1),
        };

        MaxMoves = 18;
        // Set before the LevelPart initializer, because PartVCondition takes this reference at the
        // moment the part is built.
        VictoryCondition = new FindBearsCondition(bearsOnBoard);
        DefineStarsScore(1000, 8500, 11000);

        //==========================================================================================================================================

        LevelPart lp = new LevelPart
        {
            Width = 9,
            Height = 9,
            InitialPos = Vector3.zero,
            BrickMatrix = new BT[,]
            {
                { BT.Fro2,  BT.Fro2,  BT.Fro2,  BT.Fro2,  BT.Fro2,  BT.Fro2,  BT.Fro2,  BT.Fro2,  BT.Fro2 },
                { BT.Fro2,  BT.Fro2,  BT.Fro2,  BT.Fro2,  BT.Fro2,  BT.Fro2,  BT.Fro2,  BT.Fro2,  BT.Fro2 },
                { BT.Fro2,  BT.Fro2,  BT.Fro2,  BT.Fro2,  BT.Fro2,  BT.Fro2,  BT.Fro2,  BT.Fro2,  BT.Fro2 },
                { BT.Fro2,  BT.Fro2,  BT.Ho1Fr2,BT.Fro2,  BT.Ho1Fr2,BT.Fro2,  BT.Ho1Fr2,BT.Fro2,  BT.Fro2  },
                { BT.Ho2Fr2,BT.Ho2Fr2,BT.Fro2,  BT.Ho2Fr2,BT.Fro2,  BT.Ho2Fr2,BT.Fro2,  BT.Ho2Fr2,BT.Ho2Fr2 },
                { BT.Fro2,  BT.Ho2Fr2,BT.Ho2Fr2,BT.Ho2Fr2,BT.Fro2,  BT.Ho2Fr2,BT.Ho2Fr2,BT.Ho2Fr2,BT.Fro2  },
                { BT.Fro2,  BT.Ho2Fr2,BT.Ho2Fr2,BT.Ho2Fr2,BT.Fro2,  BT.Ho2Fr2,BT.Ho2Fr2,BT.Ho2Fr2,BT.Fro2  },
                { BT.Fro2,  BT.Hon1,  BT.Fro2,  BT.Fro2,  BT.Fro2,  BT.Fro2,  BT.Fro2,  BT.Hon1,  BT.Fro2  },
                { BT.Fro2,  BT.Fro2,  BT.Fro2,  BT.Fro2,  BT.Hon1,  BT.Fro2,  BT.Fro2,  BT.Fro2,  BT.Fro2  },
            },
            PartVCondition = VictoryCondition,
            CandyMatrix = new CandyInfo[,]
            {
                {Def,Def,Def,Swr,Def,Swr,Def,Def,Def},
                {Def,Def,Def,Swr,Swr,Swr,Def,Def,Def},
                {Def,Def,Def,Swr,Swr,Swr,Def,Def,Def},
                {Swr,Swr,FGr,Swr,FBl,Swr,FYe,Swr,Swr},
                {Def,Def,Def,Def,Def,Def,Def,Def,Def},
                {Def,VYe,Def,HOr,Def,HRe,Def,VBl,Def},
                {Swr,Def,Meg,Def,Def,Def,Meg,Def,Swr},
                {Def,Swr,Def,Swr,Def,Swr,Def,Swr,Def},
                {Def,Def,Swr,Def,Swr,Def,Swr,Def,Def},
            },
        };

        // The part is added last, once its layouts and condition are all in place.
        LevelParts.Add(lp);
    }
}
