/*
 * Configures a find-bears level. Five FrozenBear entries, each a position plus a HiddenObjectSize,
 * are wrapped in one FindBearsCondition that serves both as the level's VictoryCondition and as
 * its single part's PartVCondition. The 9 by 9 part pairs a brick matrix carrying the Fro2, CuFr2
 * and Cu2Fr2 bands with a candy matrix that is Def in all 81 cells. Unlike Level54 and Level58, no
 * spawners or soda positions are attached before the part is appended.
 */
using System.Collections.Generic;

public class Level55 : FindBearsLevelSettings
{
    public Level55()
    {
        // Four bears use S2x1 and the one at (5, 4) uses S1x2. All five lie at y 4 or 5.
        var bears = new List<FrozenBear>
        {
            new FrozenBear(new GamePosition(2, 4), HiddenObjectSize.S2x1),
            new FrozenBear(new GamePosition(5, 4), HiddenObjectSize.S1x2),
            new FrozenBear(new GamePosition(8, 4), HiddenObjectSize.S2x1),
            new FrozenBear(new GamePosition(4, 5), HiddenObjectSize.S2x1),
            new FrozenBear(new GamePosition(7, 5), HiddenObjectSize.S2x1)
        };
        MaxMoves = 40;
        // The list goes straight into the condition. The same condition instance is reused as
        // PartVCondition below.
        VictoryCondition = new FindBearsCondition(bears);
        DefineStarsScore(300, 4500, 7500);
        // InitialPos is written as UnityEngine.Vector3.zero because this file imports only
        // System.Collections.Generic. In the brick matrix, all-Fro2 rows at index 3 and 6 enclose
        // two rows of CuFr2 and Cu2Fr2, and only the bottom row's two corner cells use Fro.
        var lp = new LevelPart
        {
            Width = 9,
            Height = 9,
            InitialPos = UnityEngine.Vector3.zero,
            BrickMatrix =
                new[,]
                {
                   {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
                      {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
                      {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
                      {BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2},
                      {BT.CuFr2, BT.Cu2Fr2, BT.Cu2Fr2, BT.Cu2Fr2, BT.Cu2Fr2, BT.Cu2Fr2, BT.Cu2Fr2, BT.Cu2Fr2, BT.CuFr2},
                      {BT.CuFr2, BT.CuFr2, BT.CuFr2, BT.CuFr2, BT.CuFr2, BT.CuFr2, BT.CuFr2, BT.CuFr2, BT.CuFr2},
                      {BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2},
                      {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
                      {BT.Fro, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Fro}
                },
            PartVCondition = VictoryCondition,
            CandyMatrix =
                new[,]
                {
                   {LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
                      {LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
                      {LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
                      {LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
                      {LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
                      {LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
                      {LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
                      {LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
                      {LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def}
                },
        };

        // This single part carries no spawners, no soda positions and no BearTargetCells.
        LevelParts.Add(lp);
    }
}
