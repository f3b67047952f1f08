/*
 * Builds one pop-the-bottles level entirely in the constructor. It fills the inherited SpawnSet,
 * MaxMoves, VictoryCondition and star thresholds. It then describes a single 9 by 9 LevelPart
 * through a brick matrix and a candy matrix that are read in parallel, attaches soda positions and
 * nine spawners to that part, and appends the part to LevelParts. Nothing in the class runs after
 * construction; every value is data for the base class and for whatever reads LevelParts.
 */
using UnityEngine;

public class Level54 : PopTheBottlesLevelSettings
{
    public Level54()
    {
        // Seven entries. The three spawners added at y 7 pass this same array instance, so editing
        // it changes their set as well.
        SpawnSet = new CandyInfo[]
        {
            LevelSettings.Red,
            LevelSettings.Grn,
            LevelSettings.Orn,
            LevelSettings.Blu,
            LevelSettings.Yel,
            LevelSettings.Pur,
            LevelSettings.DBl
        };
        MaxMoves = 20;
        // This condition object is also assigned to PartVCondition below, so the level and its
        // only part share one instance rather than holding two separate copies.
        VictoryCondition = new PopTheBottlesCondition(9);
        DefineStarsScore(100, 1500, 2500);
        // Both matrices have 9 rows of 9 entries, matching Width and Height. Entries pair up by
        // row and column index across BrickMatrix and CandyMatrix, so a cell is edited in both
        // arrays at the same position.
        var lp = new LevelPart
        {
            Width = 9,
            Height = 9,
            InitialPos = Vector2.zero,
            BrickMatrix =
                new[,]
                {
                    {BT.Hb, BT.Reg, BT.Hb, BT.Hb, BT.Reg, BT.Hb, BT.Hb, BT.Reg, BT.Hb},
                      {BT.Reg, BT.Bhb, BT.Reg, BT.Reg, BT.Bhb, BT.Reg, BT.Reg, BT.Bhb, BT.Reg},
                      {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
                      {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
                      {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
                      {BT.Cag, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Cag},
                      {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
                      {BT.Cag, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Cag},
                      {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg}
                },
            PartVCondition = VictoryCondition,
            CandyMatrix =
                new[,]
                {
                   {LevelSettings.Def, LevelSettings.BPu, LevelSettings.Def, LevelSettings.Def, LevelSettings.BYe, LevelSettings.Def, LevelSettings.Def, LevelSettings.BGr, LevelSettings.Def},
                      {LevelSettings.Def, LevelSettings.BYe, LevelSettings.Def, LevelSettings.Def, LevelSettings.BGr, LevelSettings.Def, LevelSettings.Def, LevelSettings.BPu, LevelSettings.Def},
                      {LevelSettings.Def, LevelSettings.Def, LevelSettings.Yel, LevelSettings.Yel, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
                      {LevelSettings.Def, LevelSettings.Def, LevelSettings.Yel, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
                      {LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Yel, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
                      {LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
                      {LevelSettings.BGr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Grn, LevelSettings.Grn, LevelSettings.Def, LevelSettings.Def, LevelSettings.BBl},
                      {LevelSettings.BYe, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Grn, LevelSettings.Grn, LevelSettings.Def, LevelSettings.Def, LevelSettings.BPu},
                      {LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def}
                },
        };
        // The part's own Width is passed rather than a literal, so the soda layout follows the
        // grid width. Level56 and Level58 make the same call with 1 instead of 0 as the second
        // argument.
        lp.InitialSodaPositions = new InitialSodaPositions(lp.Width, 0, 1, -1, 1);
        // Six spawners sit at x 2, 5 and 8, two per column at y 8 and 9. Each gets its own copy of
        // the same seven-entry B-prefixed array instead of SpawnSet. These x values coincide with
        // the second, fifth and eighth entry of each matrix row, which is where the first two rows
        // of both matrices hold non-Reg and non-Def values.
        lp.Spawners.Add(new Spawner(new GamePosition(2, 8), new[]
        {
            LevelSettings.BBl,
            LevelSettings.BRe,
            LevelSettings.BGr,
            LevelSettings.BOr,
            LevelSettings.BYe,
            LevelSettings.BPu,
            LevelSettings.BDB,
        }, SpawnerType.None, Dir.None, 1, -1));

        lp.Spawners.Add(new Spawner(new GamePosition(2, 9), new[]
        {
            LevelSettings.BBl,
            LevelSettings.BRe,
            LevelSettings.BGr,
            LevelSettings.BOr,
            LevelSettings.BYe,
            LevelSettings.BPu,
            LevelSettings.BDB,
        }, SpawnerType.None, Dir.None, 1, -1));

        lp.Spawners.Add(new Spawner(new GamePosition(5, 8), new[]
        {
            LevelSettings.BBl,
            LevelSettings.BRe,
            LevelSettings.BGr,
            LevelSettings.BOr,
            LevelSettings.BYe,
            LevelSettings.BPu,
            LevelSettings.BDB,
        }, SpawnerType.None, Dir.None, 1, -1));

        lp.Spawners.Add(new Spawner(new GamePosition(5, 9), new[]
        {
            LevelSettings.BBl,
            LevelSettings.BRe,
            LevelSettings.BGr,
            LevelSettings.BOr,
            LevelSettings.BYe,
            LevelSettings.BPu,
            LevelSettings.BDB,
        }, SpawnerType.None, Dir.None, 1, -1));

        lp.Spawners.Add(new Spawner(new GamePosition(8, 8), new[]
        {
            LevelSettings.BBl,
            LevelSettings.BRe,
            LevelSettings.BGr,
            LevelSettings.BOr,
            LevelSettings.BYe,
            LevelSettings.BPu,
            LevelSettings.BDB,
        }, SpawnerType.None, Dir.None, 1, -1));

        lp.Spawners.Add(new Spawner(new GamePosition(8, 9), new[]
        {
            LevelSettings.BBl,
            LevelSettings.BRe,
            LevelSettings.BGr,
            LevelSettings.BOr,
            LevelSettings.BYe,
            LevelSettings.BPu,
            LevelSettings.BDB,
        }, SpawnerType.None, Dir.None, 1, -1));

        // These three spawners at y 7 reuse the shared SpawnSet array. All nine spawners pass
        // SpawnerType.None, Dir.None, 1 and -1 as their trailing arguments.
        lp.Spawners.Add(new Spawner(new GamePosition(2, 7), SpawnSet, SpawnerType.None, Dir.None, 1, -1));
        lp.Spawners.Add(new Spawner(new GamePosition(5, 7), SpawnSet, SpawnerType.None, Dir.None, 1, -1));
        lp.Spawners.Add(new Spawner(new GamePosition(9, 7), SpawnSet, SpawnerType.None, Dir.None, 1, -1));
        // This is the only part this constructor adds. The soda positions and spawners are already
        // attached to lp when it is added.
        LevelParts.Add(lp);
    }
}
