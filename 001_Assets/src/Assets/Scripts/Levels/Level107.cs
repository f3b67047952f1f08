/*
 * Sets up a find-bears level on one 9 by 9 board. Three FrozenBear entries, each a position plus a
 * HiddenObjectSize, form the list handed to a FindBearsCondition. That condition instance is
 * stored as VictoryCondition and then reused as the part's PartVCondition, so the level and the
 * part share one object. The part is added to LevelParts at the end.
 */
using System.Collections.Generic;
using UnityEngine;

public class Level107 : FindBearsLevelSettings
{
    public Level107()
    {
        SpawnSet = SpawnSet5Colors;

        // Two S2x4 bears at (2,2) and (6,2) flank one S2x1 bear at (5,1). The list is passed
        // straight into the condition below and is not kept elsewhere in this constructor.
        var bears = new List<FrozenBear>
        {
            new FrozenBear(new GamePosition(2, 2), HiddenObjectSize.S2x4),
            new FrozenBear(new GamePosition(5, 1), HiddenObjectSize.S2x1),
            new FrozenBear(new GamePosition(6, 2), HiddenObjectSize.S2x4)
        };

        MaxMoves = 38;
        // This must run before the LevelPart initializer, because PartVCondition copies whatever
        // VictoryCondition holds at that moment. Moving this line later would leave the part with
        // the earlier value.
        VictoryCondition = new FindBearsCondition(bears);
        DefineStarsScore(1000, 6500, 7500);

        // The brick matrix has 9 rows of 9 entries to match Width and Height. The candy matrix
        // holds only Def, so the layout lives entirely in the bricks.
        var lp = new LevelPart
        {
            Width = 9,
            Height = 9,
            InitialPos = Vector3.zero,
            BrickMatrix = new BT[,]
            {
                {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
                {BT.Reg, BT.Reg, BT.Reg, BT.Ho3Fr2, BT.Reg, BT.Ho3Fr2, BT.Reg, BT.Reg, BT.Reg},
                {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Ho3Fr2, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
                {BT.Reg, BT.Ho3Fr2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Ho3Fr2, BT.Reg},
                {BT.Reg, BT.Ho3Fr2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Ho3Fr2, BT.Reg},
                {BT.Ho3Fr2, BT.Ho3Fr2, BT.Ho3Fr2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Ho3Fr2, BT.Ho3Fr2, BT.Ho3Fr2},
                {BT.Reg, BT.Ho4Fr2, BT.Ho4Fr2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Ho4Fr2, BT.Ho4Fr2, BT.Reg},
                {BT.Reg, BT.Ho5Fr2, BT.Ho5Fr2, BT.Ho5Fr2, BT.Ho5Fr2, BT.Ho5Fr2, BT.Ho5Fr2, BT.Ho5Fr2, BT.Reg},
                {BT.Reg, BT.Reg, BT.Ho6Fr2, BT.Fro2, BT.Ho6Fr2, BT.Fro2, BT.Ho6Fr2, BT.Reg, BT.Reg}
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

        // Added once every field of the part has been set in the initializer.
        LevelParts.Add(lp);
    }
}
