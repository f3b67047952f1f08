/*
 * Defines a bear-finding level with two S2x4 bears on a 9-by-9 board. The bricks and candies are
 * laid out around a centre column. The two-bear FindBearsCondition serves as both VictoryCondition
 * and PartVCondition, and the one part is added to LevelParts.
 */
using System.Collections.Generic;
using UnityEngine;

public class Level26 : FindBearsLevelSettings
{
    public Level26()
    {
        // Both bears sit on row value 5, at column values 2 and 6, one on each side of the Fro2
        // column that runs down the middle of the brick layout.
        List<FrozenBear> bears = new List<FrozenBear>
        {
            new FrozenBear(new GamePosition(2, 5), HiddenObjectSize.S2x4),
            new FrozenBear(new GamePosition(6, 5), HiddenObjectSize.S2x4),
        };

        MaxMoves = 36;
        DefineStarsScore(300, 3000, 4000);
        // Set before the initializer below copies it into PartVCondition.
        VictoryCondition = new FindBearsCondition(bears);
        // The brick layout mirrors left to right around its fifth column, which is Fro2 in every
        // row. The candy layout places CRe and CBl in mirrored cells, columns 3 and 7 of the
        // fourth row, where the brick layout has Cu3Fr2.
        LevelPart firstPart = new LevelPart
        {
            Width = 9,
            Height = 9,
            InitialPos = Vector3.zero,
            BrickMatrix = new[,]
            {
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Fro2, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                { BT.Reg, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Reg },
                { BT.Reg, BT.Cu2Fr2, BT.Cu2Fr2, BT.Cu2Fr2, BT.Fro2, BT.Cu2Fr2, BT.Cu2Fr2, BT.Cu2Fr2, BT.Reg },
                { BT.Reg, BT.Cu3Fr2, BT.Reg, BT.Cu3Fr2, BT.Fro2, BT.Cu3Fr2, BT.Reg, BT.Cu3Fr2, BT.Reg },
                { BT.Reg, BT.Cu2Fr2, BT.Cu3Fr2, BT.Cu2Fr2, BT.Fro2, BT.Cu2Fr2, BT.Cu3Fr2, BT.Cu2Fr2, BT.Reg },
                { BT.Reg, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Reg },
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Fro2, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Fro2, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Fro2, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
            },

            PartVCondition = VictoryCondition,
            CandyMatrix = new[,]
            {
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, CRe, Def, Def, Def, CBl, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
            }
        };

        LevelParts.Add(firstPart);
    }
}
