/*
 * Configures a pull-bears level with four bears. The four Bea cells in the candy matrix equal the
 * 4 passed to both PullBearsCondition instances, and BearTargetCells lists the nine positions
 * (1..9, 9) across the full Width. The 9 by 9 brick matrix is mirror-symmetric about its middle
 * column, placing Cup2, Cup4 and Cup5 cells with Cag cells in row index 4 and in columns 1 and 7
 * of the two bottom rows. Soda positions are attached before the single part is added, but no
 * spawners are added.
 */
using System.Collections.Generic;

public class Level56 : PullBearsLevelSettings
{
    public Level56()
    {
        // SpawnSet4Colors is an inherited member. Because the base constructor runs first, this
        // assignment replaces any SpawnSet it set.
        SpawnSet = SpawnSet4Colors;
        MaxMoves = 34;
        DefineStarsScore(100, 6500, 8000);
        // PartVCondition below gets its own PullBearsCondition(4) rather than this instance, so
        // the two counts are separate values that are edited independently.
        VictoryCondition = new PullBearsCondition(4);
        // BearTargetCells holds nine cells, one per column for x 1 to 9, all at y 9. In the candy
        // matrix, Bea appears at row index 4 (columns 3 and 5) and row index 8 (columns 2 and 6),
        // four in all.
        var lp = new LevelPart
        {
            Width = 9,
            Height = 9,
            InitialPos = UnityEngine.Vector3.zero,
            BearTargetCells = new List<GamePosition>
            {
                new GamePosition(1, 9),
                new GamePosition(2, 9),
                new GamePosition(3, 9),
                new GamePosition(4, 9),

                new GamePosition(5, 9),
                new GamePosition(6, 9),
                new GamePosition(7, 9),
                new GamePosition(8, 9),
                new GamePosition(9, 9)
            },
            BrickMatrix =
                new[,]
                {
                    {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Cup5, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
                      {BT.Reg, BT.Reg, BT.Reg, BT.Cup5, BT.Reg, BT.Cup5, BT.Reg, BT.Reg, BT.Reg},
                      {BT.Cup2, BT.Cup2, BT.Cup5, BT.Reg, BT.Reg, BT.Reg, BT.Cup5, BT.Cup2, BT.Cup2},
                      {BT.Cup4, BT.Cup5, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Cup5, BT.Cup4},
                      {BT.Cup5, BT.Cag, BT.Reg, BT.Cag, BT.Reg, BT.Cag, BT.Reg, BT.Cag, BT.Cup5},
                      {BT.Cup4, BT.Cup5, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Cup5, BT.Cup4},
                      {BT.Cup2, BT.Cup2, BT.Cup5, BT.Reg, BT.Reg, BT.Reg, BT.Cup5, BT.Cup2, BT.Cup2},
                      {BT.Reg, BT.Cag, BT.Reg, BT.Cup5, BT.Reg, BT.Cup5, BT.Reg, BT.Cag, BT.Reg},
                      {BT.Bhb, BT.Cag, BT.Reg, BT.Reg, BT.Cup5, BT.Reg, BT.Reg, BT.Cag, BT.Bhb}
                },
            PartVCondition = new PullBearsCondition(4),
            CandyMatrix =
                new[,]
                {
                    {LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
                      {LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
                      {LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
                      {LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
                      {LevelSettings.Def, LevelSettings.BGr, LevelSettings.Def, LevelSettings.Bea, LevelSettings.Def, LevelSettings.Bea, LevelSettings.Def, LevelSettings.BGr, LevelSettings.Def},
                      {LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
                      {LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
                      {LevelSettings.BGr, LevelSettings.BBl, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.BBl, LevelSettings.BOr},
                      {LevelSettings.Def, LevelSettings.BOr, LevelSettings.Bea, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Bea, LevelSettings.BGr, LevelSettings.Def}
                },
        };
        // This is the same width-based call as in Level58. It differs from Level54's call only in
        // the second argument, 1 instead of 0.
        lp.InitialSodaPositions = new InitialSodaPositions(lp.Width, 1, 1, -1, 1);

        // This is the only part added. The level has no spawners of its own in this constructor.
        LevelParts.Add(lp);
    }
}
