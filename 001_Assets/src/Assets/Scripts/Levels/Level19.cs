/*
 * Builds a 9-by-9 level won by a FindBearsCondition over seven FrozenBear entries within 27 moves,
 * with score values 1000, 2000 and 3000. Every brick is Fro2 except two Hb cells, and every
 * CandyMatrix entry is Def, so the layout varies only through the bricks and the bear positions.
 */
using System.Collections.Generic;
using UnityEngine;

public class Level19 : FindBearsLevelSettings
{
    public Level19()
    {
        // Four S2x1 and three S1x2 bears; the ones at (7,7) and (8,7) are adjacent along the first
        // coordinate.
        List<FrozenBear> frozenBears = new List<FrozenBear> ()
        {
            new FrozenBear(new GamePosition(1, 8), HiddenObjectSize.S2x1),
            new FrozenBear(new GamePosition(3, 9), HiddenObjectSize.S2x1),
            new FrozenBear(new GamePosition(2, 3), HiddenObjectSize.S2x1),
            new FrozenBear(new GamePosition(5, 8), HiddenObjectSize.S2x1),
            new FrozenBear(new GamePosition(7, 7), HiddenObjectSize.S1x2),
            new FrozenBear(new GamePosition(8, 7), HiddenObjectSize.S1x2),
            new FrozenBear(new GamePosition(5, 1), HiddenObjectSize.S1x2)
        };
        MaxMoves = 27;
        // Assigned before part1 so that the part's PartVCondition picks up this same condition.
        // Moving this below the initializer would leave the part with the base class's value.
        VictoryCondition = new FindBearsCondition(frozenBears);
        DefineStarsScore(1000, 2000, 3000);

        #region Level Parts
        // The two Hb cells are the first entry of row 0 and the last entry of row 8, at opposite
        // corners of the array. No spawners are added to this part here.
        LevelPart part1 = new LevelPart()
        {
            Width = 9,
            Height = 9,
            InitialPos = Vector3.zero,
            BrickMatrix = new[,]
            {
                { BT.Hb,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,  BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2 },
                { BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,  BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2 },
                { BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,  BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2 },
                { BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,  BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2 },
                { BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,  BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2 },
                { BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,  BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2 },
                { BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,  BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2 },
                { BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,  BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2 },
                { BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,  BT.Fro2,BT.Fro2,BT.Fro2,BT.Hb },
            },
            PartVCondition = VictoryCondition, 
            CandyMatrix = new[,]
            {
                { Def,Def,Def,Def,Def,  Def,Def,Def,Def },
                { Def,Def,Def,Def,Def,  Def,Def,Def,Def },
                { Def,Def,Def,Def,Def,  Def,Def,Def,Def },
                { Def,Def,Def,Def,Def,  Def,Def,Def,Def },
                { Def,Def,Def,Def,Def,  Def,Def,Def,Def },
                { Def,Def,Def,Def,Def,  Def,Def,Def,Def },
                { Def,Def,Def,Def,Def,  Def,Def,Def,Def },
                { Def,Def,Def,Def,Def,  Def,Def,Def,Def },
                { Def,Def,Def,Def,Def,  Def,Def,Def,Def },
            }
        };
        #endregion

        // Registers the level's only part.
        LevelParts.Add(part1);
    }
}
