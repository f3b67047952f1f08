/*
 * Configures a 9-wide, 12-tall pull-bears level with one bear. The single Bea cell in the candy
 * matrix matches the 1 given to both PullBearsCondition instances, and BearTargetCells spans
 * (1..9, 11). Beyond the two matrices, the part gets a NeighborMatrix whose only non-null row
 * holds positions (1..9, 7), soda positions, and nine spawners. Six spawners use the inherited
 * SpawnSet, which is set to SpawnSet5Colors. The three at x 3, 5 and 7 use a local ten-entry
 * spawnSet with a matching weight array; the two names differ only in case.
 */
using System.Collections.Generic;

public class Level58 : PullBearsLevelSettings
{
    public Level58()
    {
        // SpawnSet here is the inherited member. The local spawnSet declared further down is a
        // different array, and the spawners choose between the two by exact name.
        SpawnSet = SpawnSet5Colors;
        MaxMoves = 29;
        // PartVCondition receives a separate PullBearsCondition(1) rather than this instance, so
        // changing the bear count means editing both values.
        VictoryCondition = new PullBearsCondition(1);
        DefineStarsScore(300, 5500, 7500);
        // Height is 12, so both matrices have 12 rows of 9 entries. Row index 4 is all Bhb, and
        // the Cup, Cup2, Cup3 and Cup4 cells lie within columns 2–6 of rows 5 to 11. The one Bea
        // sits at row index 6, column 4, between the two Cup3 cells in that row.
        var lp = new LevelPart
        {
            Width = 9,
            Height = 12,
            InitialPos = UnityEngine.Vector3.zero,
            BearTargetCells = new List<GamePosition>
            {
                new GamePosition(1, 11),
                new GamePosition(2, 11),
                new GamePosition(3, 11),
                new GamePosition(4, 11),

                new GamePosition(5, 11),
                new GamePosition(6, 11),
                new GamePosition(7, 11),
                new GamePosition(8, 11),
                new GamePosition(9, 11)
            },
            BrickMatrix =
                new[,]
                {
                     {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
                      {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
                      {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
                      {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
                      {BT.Bhb, BT.Bhb, BT.Bhb, BT.Bhb, BT.Bhb, BT.Bhb, BT.Bhb, BT.Bhb, BT.Bhb},
                      {BT.Reg, BT.Reg, BT.Reg, BT.Cup, BT.Cup, BT.Cup, BT.Reg, BT.Reg, BT.Reg},
                      {BT.Reg, BT.Reg, BT.Reg, BT.Cup3, BT.Reg, BT.Cup3, BT.Reg, BT.Reg, BT.Reg},
                      {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
                      {BT.Reg, BT.Reg, BT.Cup, BT.Cup, BT.Cup4, BT.Cup, BT.Cup, BT.Reg, BT.Reg},
                      {BT.Reg, BT.Reg, BT.Cup, BT.Cup2, BT.Cup2, BT.Cup2, BT.Cup, BT.Reg, BT.Reg},
                      {BT.Reg, BT.Reg, BT.Cup, BT.Cup, BT.Cup2, BT.Cup, BT.Cup, BT.Reg, BT.Reg},
                      {BT.Bhb, BT.Bhb, BT.Reg, BT.Cup, BT.Cup, BT.Cup, BT.Reg, BT.Bhb, BT.Bhb}
                },
            PartVCondition = new PullBearsCondition(1),
            CandyMatrix =
                new[,]
                {
                      {LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
                      {LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
                      {LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
                      {LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
                      {LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
                      {LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
                      {LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Bea, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
                      {LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
                      {LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
                      {LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
                      {LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
                      {LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def}
                },
        };

        // Nine positions (1..9, 7), one per column. They exist only to fill NeighborMatrix row
        // index 3 below, in left-to-right order.
        var g11 = new GamePosition(1, 7);
        var g12 = new GamePosition(2, 7);
        var g13 = new GamePosition(3, 7);
        var g14 = new GamePosition(4, 7);

        var g15 = new GamePosition(5, 7);
        var g16 = new GamePosition(6, 7);
        var g17 = new GamePosition(7, 7);
        var g18 = new GamePosition(8, 7);
        var g19 = new GamePosition(9, 7);

        // This matrix has 12 rows of 9 entries, the same shape as the brick and candy matrices.
        // Every row except index 3, the row just above the all-Bhb row, is entirely null.
        lp.NeighborMatrix = new[,]
        {
            {null, null, null, null, null, null, null, null, null},
            {null, null, null, null, null, null, null, null, null},
            {null, null, null, null, null, null, null, null, null},
            {g11, g12, g13, g14, g15, g16, g17, g18, g19},
            {null, null, null, null, null, null, null, null, null},
            {null, null, null, null, null, null, null, null, null},
            {null, null, null, null, null, null, null, null, null},
            {null, null, null, null, null, null, null, null, null},
            {null, null, null, null, null, null, null, null, null},
            {null, null, null, null, null, null, null, null, null},
            {null, null, null, null, null, null, null, null, null},
            {null, null, null, null, null, null, null, null, null},
        };

        // Ten entries: the five B-prefixed candies BRe, BGr, BOr, BBl and BYe, followed by Red,
        // Grn, Orn, Blu and Yel in the same colour order.
        var spawnSet = new[]
{
            LevelSettings.BRe,
            LevelSettings.BGr,
            LevelSettings.BOr,
            LevelSettings.BBl,
            LevelSettings.BYe,
             LevelSettings.Red,
            LevelSettings.Grn,
            LevelSettings.Orn,
            LevelSettings.Blu,
            LevelSettings.Yel
        };

        // One weight per spawnSet entry, paired by index, so both arrays are ten long. Each of the
        // first five entries gets 15 (75 total) and each of the last five gets 5 (25 total), which
        // sums to 100.
        var wieghts = new[]
        {
            15,15,15,15,15,5,5,5,5,5
        };
        // The same width-based call as in Level56.
        lp.InitialSodaPositions = new InitialSodaPositions(lp.Width, 1, 1, -1, 1);
        // The spawners at x 1, 2, 8 and 9 sit at y 2, and those at x 4 and 6 sit at y 1; all of
        // these pass the inherited SpawnSet. The spawners at x 3, 5 and 7 (at y 2, 1 and 2) pass
        // the local spawnSet and add wieghts as an extra trailing argument.
        lp.Spawners.Add(new Spawner(new GamePosition(1, 2), SpawnSet, SpawnerType.None, Dir.None, 1, -1));
        lp.Spawners.Add(new Spawner(new GamePosition(2, 2), SpawnSet, SpawnerType.None, Dir.None, 1, -1));
        lp.Spawners.Add(new Spawner(new GamePosition(3, 2), spawnSet, SpawnerType.None, Dir.None, 1, -1, wieghts));
        lp.Spawners.Add(new Spawner(new GamePosition(4, 1), SpawnSet, SpawnerType.None, Dir.None, 1, -1));
        lp.Spawners.Add(new Spawner(new GamePosition(5, 1), spawnSet, SpawnerType.None, Dir.None, 1, -1, wieghts));
        lp.Spawners.Add(new Spawner(new GamePosition(6, 1), SpawnSet, SpawnerType.None, Dir.None, 1, -1));
        lp.Spawners.Add(new Spawner(new GamePosition(7, 2), spawnSet, SpawnerType.None, Dir.None, 1, -1, wieghts));
        lp.Spawners.Add(new Spawner(new GamePosition(8, 2), SpawnSet, SpawnerType.None, Dir.None, 1, -1));
        lp.Spawners.Add(new Spawner(new GamePosition(9, 2), SpawnSet, SpawnerType.None, Dir.None, 1, -1));

        // The part is appended after its NeighborMatrix, soda positions and all nine spawners have
        // been set on lp.
        LevelParts.Add(lp);
    }
}
