/*
 * Configures a find-bears level with three bears. The bear list feeds one FindBearsCondition that
 * is shared by the level and its single 9 by 9 part. The brick matrix fills rows 1 to 7
 * (zero-based) with Fro2 and draws two hollow Cu2Fr2 outlines, each 3 wide and 5 tall, in columns
 * 1–3 and 5–7. Column 4 and the outline centres stay Fro2. Every candy cell is Def, and no
 * spawners or soda positions are attached before the part is added.
 */
using System.Collections.Generic;

public class Level57 : FindBearsLevelSettings
{
    public Level57()
    {
        // Two S2x4 bears at (3, 4) and (7, 4) sit either side of one S1x2 bear at (5, 5), so the
        // list is symmetric in x about 5.
        var bears = new List<FrozenBear>
        {
            new FrozenBear(new GamePosition(3, 4), HiddenObjectSize.S2x4),
             new FrozenBear(new GamePosition(5, 5), HiddenObjectSize.S1x2),
             new FrozenBear(new GamePosition(7, 4), HiddenObjectSize.S2x4)
        };
        MaxMoves = 40;
        // One condition instance, reused below as PartVCondition.
        VictoryCondition = new FindBearsCondition(bears);
        DefineStarsScore(100, 7000, 9000);
        // Rows 0 and 8 are plain Reg. Inside the Fro2 block, rows 2 and 6 close each outline top
        // and bottom, while rows 3 to 5 keep Cu2Fr2 only in columns 1, 3, 5 and 7.
        var lp = new LevelPart
        {
            Width = 9,
            Height = 9,
            InitialPos = UnityEngine.Vector3.zero,
            BrickMatrix =
                new[,]
                {
                     {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
                      {BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2},
                      {BT.Fro2, BT.Cu2Fr2, BT.Cu2Fr2, BT.Cu2Fr2, BT.Fro2, BT.Cu2Fr2, BT.Cu2Fr2, BT.Cu2Fr2, BT.Fro2},
                      {BT.Fro2, BT.Cu2Fr2, BT.Fro2, BT.Cu2Fr2, BT.Fro2, BT.Cu2Fr2, BT.Fro2, BT.Cu2Fr2, BT.Fro2},
                      {BT.Fro2, BT.Cu2Fr2, BT.Fro2, BT.Cu2Fr2, BT.Fro2, BT.Cu2Fr2, BT.Fro2, BT.Cu2Fr2, BT.Fro2},
                      {BT.Fro2, BT.Cu2Fr2, BT.Fro2, BT.Cu2Fr2, BT.Fro2, BT.Cu2Fr2, BT.Fro2, BT.Cu2Fr2, BT.Fro2},
                      {BT.Fro2, BT.Cu2Fr2, BT.Cu2Fr2, BT.Cu2Fr2, BT.Fro2, BT.Cu2Fr2, BT.Cu2Fr2, BT.Cu2Fr2, BT.Fro2},
                      {BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2},
                      {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg}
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

        // The single part is appended with no spawners, soda positions or BearTargetCells.
        LevelParts.Add(lp);
    }
}
