/*
 * Defines a find-the-bears level on a 9 by 9 board. Three FrozenBear entries, each a GamePosition
 * paired with a HiddenObjectSize, are gathered into a list that becomes a FindBearsCondition. The
 * level and its single LevelPart share that condition. The constructor also picks SpawnSet5Colors,
 * a 35-move limit and three score values. The brick grid is built from Cu2Fr, CuFr and Fro cells,
 * with Fro filling entries 3 to 5 of the upper seven literal rows.
 */
using System.Collections.Generic;
using UnityEngine;

public class Level15 : FindBearsLevelSettings
{
    public Level15()
    {
        // Replaces the inherited SpawnSet with the prepared SpawnSet5Colors from the base class
        // rather than building an array here.
        base.SpawnSet = base.SpawnSet5Colors;
        // Two bears use S3x6, at (1, 3) and (7, 3), and one uses S1x2 at (5, 1). The list goes
        // straight into the condition below, so editing it changes which positions and sizes the
        // condition receives.
        List<FrozenBear> frozenBears = new List<FrozenBear> { new FrozenBear(new GamePosition(1, 3), HiddenObjectSize.S3x6), new FrozenBear(new GamePosition(5, 1), HiddenObjectSize.S1x2), new FrozenBear(new GamePosition(7, 3), HiddenObjectSize.S3x6) };
        // 0x23 is 35 moves.
        this.MaxMoves = 0x23;
        // The hex values are 5000, 15000 and 20000.
        base.DefineStarsScore(0x1388, 0x3a98, 0x4e20);
        // This is created after MaxMoves and the scores but still before the LevelPart
        // initializer, which reads VictoryCondition into PartVCondition. It must stay ahead of
        // that initializer.
        this.VictoryCondition = new FindBearsCondition(frozenBears);
        // The candy grid is Def everywhere except Meg at literal row 4, entry 4, and VGr directly
        // below it at row 5, entry 4, counting from 0.
        LevelPart item = new LevelPart
        {
            Width = 9,
            Height = 9,
            InitialPos = Vector3.zero,
            BrickMatrix = new BT[,] { 
                { BT.Cu2Fr, BT.Cu2Fr, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Cu2Fr, BT.Cu2Fr },
                { BT.Cu2Fr, BT.Cu2Fr, BT.CuFr, BT.Fro, BT.Fro, BT.Fro, BT.CuFr, BT.Cu2Fr, BT.Cu2Fr },
                { BT.Cu2Fr, BT.Cu2Fr, BT.CuFr, BT.Fro, BT.Fro, BT.Fro, BT.CuFr, BT.Cu2Fr, BT.Cu2Fr },
                { BT.Cu2Fr, BT.Cu2Fr, BT.CuFr, BT.Fro, BT.Fro, BT.Fro, BT.CuFr, BT.Cu2Fr, BT.Cu2Fr },
                { BT.Cu2Fr, BT.Cu2Fr, BT.CuFr, BT.Fro, BT.Fro, BT.Fro, BT.CuFr, BT.Cu2Fr, BT.Cu2Fr },
                { BT.Cu2Fr, BT.Cu2Fr, BT.Cu2Fr, BT.Fro, BT.Fro, BT.Fro, BT.Cu2Fr, BT.Cu2Fr, BT.Cu2Fr },
                { BT.Cu2Fr, BT.Cu2Fr, BT.Cu2Fr, BT.Fro, BT.Fro, BT.Fro, BT.Cu2Fr, BT.Cu2Fr, BT.Cu2Fr },
                { BT.Cu2Fr, BT.Cu2Fr, BT.Cu2Fr, BT.Cu2Fr, BT.Cu2Fr, BT.Cu2Fr, BT.Cu2Fr, BT.Cu2Fr, BT.Cu2Fr },
                { BT.Cu2Fr, BT.Cu2Fr, BT.Cu2Fr, BT.Cu2Fr, BT.Cu2Fr, BT.Cu2Fr, BT.Cu2Fr, BT.Cu2Fr, BT.Cu2Fr }
            },
            PartVCondition = this.VictoryCondition,
            CandyMatrix = new CandyInfo[,] { 
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Meg, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.VGr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
                { LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }
            }
        };
        // Registers the single part once all its grids and its condition are in place.
        this.LevelParts.Add(item);
    }
}
