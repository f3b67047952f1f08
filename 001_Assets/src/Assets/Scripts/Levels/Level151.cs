/*
 * Configures a 9 by 9 find-the-bears level with four frozen bears of different sizes,
 * SpawnSet4Colors, 24 moves and three score values. The bear list is wrapped in a
 * FindBearsCondition that both the level and its single LevelPart reference. The candy grid is Def
 * in every cell, so the whole layout lives in the brick grid. It holds Fro2 blocks, two rows
 * mixing Cu5Fr2 and Bhb cells, and three full Fro2 rows at the bottom.
 */
using System.Collections.Generic;
using UnityEngine;

public class Level151 : FindBearsLevelSettings
{
    public Level151()
    {
        // Bears sit at (1, 1) with S1x2, (2, 2) with S2x1, (4, 1) with S4x2 and (7, 4) with S2x4.
        // The list is built before the spawn set is chosen, which is harmless because neither step
        // reads the other.
        List<FrozenBear> frozenBears = new List<FrozenBear> { new FrozenBear(new GamePosition(1, 1), HiddenObjectSize.S1x2), new FrozenBear(new GamePosition(2, 2), HiddenObjectSize.S2x1), new FrozenBear(new GamePosition(4, 1), HiddenObjectSize.S4x2), new FrozenBear(new GamePosition(7, 4), HiddenObjectSize.S2x4) };
        // Uses the base class's prepared SpawnSet4Colors instead of the inherited default.
        base.SpawnSet = base.SpawnSet4Colors;
        // 0x18 is 24 moves.
        this.MaxMoves = 0x18;
        // Must come before the LevelPart initializer, which copies this reference into
        // PartVCondition.
        this.VictoryCondition = new FindBearsCondition(frozenBears);
        // The hex values are 1000, 25000 and 30000.
        base.DefineStarsScore(0x3e8, 0x61a8, 0x7530);
        // Literal rows 4 and 5 of the brick grid each place three Bhb cells at entries 3 to 5,
        // between Cu5Fr2 cells on both sides. Rows 6 to 8 are Fro2 in all nine entries.
        LevelPart item = new LevelPart
        {
            Width = 9,
            Height = 9,
            InitialPos = Vector3.zero,
            BrickMatrix = new BT[,] { 
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                { BT.Reg, BT.Fro2, BT.Fro2, BT.Reg, BT.Reg, BT.Reg, BT.Fro2, BT.Fro2, BT.Reg },
                { BT.Reg, BT.Fro2, BT.Fro2, BT.Reg, BT.Reg, BT.Reg, BT.Fro2, BT.Fro2, BT.Reg },
                { BT.Cu5Fr2, BT.Cu5Fr2, BT.Cu5Fr2, BT.Bhb, BT.Bhb, BT.Bhb, BT.Cu5Fr2, BT.Cu5Fr2, BT.Cu5Fr2 },
                { BT.Cu5Fr2, BT.Cu5Fr2, BT.Cu5Fr2, BT.Bhb, BT.Bhb, BT.Bhb, BT.Cu5Fr2, BT.Cu5Fr2, BT.Cu5Fr2 },
                { BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2 },
                { BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2 },
                { BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2 }
            },
            PartVCondition = this.VictoryCondition,
            CandyMatrix = new CandyInfo[,] { 
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }
            }
        };
        // Registers the part once its grids and condition are set.
        this.LevelParts.Add(item);
    }
}
