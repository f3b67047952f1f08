/*
 * Configures a single-part find-bears level with five frozen bears: the bear list is built first
 * and wrapped in a FindBearsCondition, and that same condition object is then reused as the part's
 * PartVCondition. The 9 by 9 brick layout is mostly Fro2, with Cu2Fr, Cu2Fr2, CFr and a central
 * Cag, while the candy layout places F-, H- and Meg entries among Def cells.
 */
using UnityEngine;
using System.Collections.Generic;

public class Level161 : FindBearsLevelSettings
{
    public Level161()
    {
        SpawnSet = SpawnSet6Colors;
        // Each FrozenBear pairs a position with a HiddenObjectSize, and the sizes here run from
        // S1x2 to S6x3; the list goes as it is to the condition on the next assignment.
        var bearsOnBoard = new List<FrozenBear>
        {
            new FrozenBear(new GamePosition(2, 3), HiddenObjectSize.S1x2),
            new FrozenBear(new GamePosition(3, 1), HiddenObjectSize.S6x3),
            new FrozenBear(new GamePosition(9, 3), HiddenObjectSize.S1x2),
            new FrozenBear(new GamePosition(4, 7), HiddenObjectSize.S2x1),
            new FrozenBear(new GamePosition(7, 7), HiddenObjectSize.S2x1),
        };

        MaxMoves = 33;
        // This must be assigned before the LevelPart initializer below, because PartVCondition
        // copies the VictoryCondition reference at that point; setting it later would leave the
        // part holding the earlier value.
        VictoryCondition = new FindBearsCondition(bearsOnBoard);
        DefineStarsScore(1500, 6000, 7500);

        //==========================================================================================================================================

        LevelPart lp = new LevelPart
        {
            Width = 9,
            Height = 9,
            InitialPos = Vector3.zero,
            BrickMatrix = new BT[,]
            {
                { BT.Reg,   BT.Reg,   BT.Fro2,  BT.Fro2,  BT.Fro2,  BT.Fro2,  BT.Fro2,   BT.Reg,  BT.Reg },
                { BT.Reg,   BT.Fro2,  BT.Fro2,  BT.Fro2,  BT.Fro2,  BT.Fro2,  BT.Fro2,   BT.Fro2, BT.Reg },
                { BT.Fro2,  BT.Fro2,  BT.Fro2,  BT.Fro2,  BT.Fro2,  BT.Fro2,  BT.Fro2,   BT.Fro2, BT.Fro2 },
                { BT.Fro2,  BT.CFr,   BT.Fro2,  BT.CFr,   BT.Fro2,  BT.CFr,   BT.Fro2,   BT.CFr,  BT.Fro2 },
                { BT.Cu2Fr2,BT.Cu2Fr2,BT.Cu2Fr2,BT.Fro2,  BT.Cag,   BT.Fro2,  BT.Cu2Fr2, BT.Cu2Fr2, BT.Cu2Fr2 },
                { BT.Cu2Fr, BT.Fro2,  BT.Cu2Fr2,BT.Cu2Fr2,BT.Cu2Fr2,BT.Cu2Fr2,BT.Cu2Fr2, BT.Fro2,  BT.Cu2Fr  },
                { BT.Cu2Fr, BT.Cu2Fr, BT.Cu2Fr2,BT.CFr,   BT.Fro2,  BT.CFr,   BT.Cu2Fr2, BT.Cu2Fr, BT.Cu2Fr  },
                { BT.Fro2,  BT.Fro2,  BT.Fro2,  BT.Cu2Fr2,BT.Cu2Fr, BT.Cu2Fr2,BT.Fro2,  BT.Fro2,  BT.Fro2  },
                { BT.Fro2,  BT.Fro2,  BT.Fro2,  BT.Cu2Fr2,BT.Fro2,  BT.Cu2Fr2,BT.Fro2,  BT.Fro2,  BT.Fro2  },
            },
            PartVCondition = VictoryCondition,
            CandyMatrix = new CandyInfo[,]
            {
                {Def, Def, Def, Def, Def, Def, Def, Def, Def},
                {Def, Def, Def, Def, Def, Def, Def, Def, Def},
                {Def, Def, Def, Def, Def, Def, Def, Def, Def},
                {Def, FGr, Def, FRe, Def, FOr, Def, FGr, Def},
                {Def, Def, Def, Def, HYe, Def, Def, Def, Def},
                {Def, Meg, Def, Def, Def, Def, Def, Meg, Def},
                {Def, Def, Def, FOr, Meg, FBl, Def, Def, Def},
                {Def, Def, Def, Def, Def, Def, Def, Def, Def},
                {Def, Def, Def, Def, Def, Def, Def, Def, Def},
            },
        };

        // Only this one part is registered for the level.
        LevelParts.Add(lp);
    }
}
