/*
 * Sets up a PullBears level on one large 15-by-20 LevelPart that carries two LevelRegion entries.
 * The constructor fixes moves, a victory condition of 2 and star scores, lists the bear target
 * cells, and lays out bricks and starting candies. It then attaches seven spawners and the two
 * regions before adding the part to LevelParts. In the brick grid, columns 6 to 8 are BT.Bhb in
 * all 20 rows, splitting a left area from a right one. Below row 11 the left area also turns to
 * BT.Bhb in a staircase (one cell in row 12, two in row 13, up to five in row 16) until it is all
 * BT.Bhb from row 17 on.
 */
using System.Collections.Generic;
using UnityEngine;

public class Level30 : PullBearsLevelSettings
{

    public Level30()
    {
        MaxMoves = 28;
        // The CandyMatrix places LevelSettings.Bea in two cells, zero-based row 12 column 3 and
        // row 13 column 11, the same count as the 2 here. The part's PartVCondition is a fresh
        // PullBearsCondition(2), a separate object from this one, while the other levels in this
        // document pass VictoryCondition itself.
        VictoryCondition = new PullBearsCondition(2);

        DefineStarsScore(300, 3500, 5500);
        // BearTargetCells holds two runs of six: x 10 to 15 at y 16, and x 1 to 6 at y 18.
        // Whichever order the two numbers are read, one of them exceeds the zero-based index range
        // of this 15-wide, 20-tall matrix (15 as a column, or 16 and 18 as columns). They are
        // therefore GamePosition values, not direct BrickMatrix or CandyMatrix indices. On the
        // right side, BT.Cup, BT.Cup2 and BT.Cup3 cells sit in rows 5 to 11, and BT.Cag appears
        // only at row 10, columns 1 and 3.
        var part00 = new LevelPart()
        {
            Width = 15,
            Height = 20,

            InitialPos = new Vector3(0, 0),
           
            BearTargetCells = new List<GamePosition>
            {
                new GamePosition(10, 16),
                new GamePosition(11, 16),
                new GamePosition(12, 16),
                new GamePosition(13, 16),
                new GamePosition(14, 16),
                new GamePosition(15, 16),
                new GamePosition(1, 18),
                new GamePosition(2, 18),
                new GamePosition(3, 18),
                new GamePosition(4, 18),
                new GamePosition(5, 18),
                new GamePosition(6, 18)
            },


        BrickMatrix = new BT[,]{ {BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Bhb,BT.Bhb,BT.Bhb,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
{BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Bhb,BT.Bhb,BT.Bhb,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
{BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Bhb,BT.Bhb,BT.Bhb,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
{BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Bhb,BT.Bhb,BT.Bhb,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
{BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Bhb,BT.Bhb,BT.Bhb,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
{BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Bhb,BT.Bhb,BT.Bhb,BT.Reg,BT.Cup,BT.Cup,BT.Reg,BT.Cup,BT.Cup},
{BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Bhb,BT.Bhb,BT.Bhb,BT.Reg,BT.Reg,BT.Reg,BT.Cup2,BT.Reg,BT.Reg},
{BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Bhb,BT.Bhb,BT.Bhb,BT.Reg,BT.Cup2,BT.Reg,BT.Reg,BT.Cup3,BT.Reg},
{BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Bhb,BT.Bhb,BT.Bhb,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
{BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Bhb,BT.Bhb,BT.Bhb,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
{BT.Reg,BT.Cag,BT.Reg,BT.Cag,BT.Reg,BT.Reg,BT.Bhb,BT.Bhb,BT.Bhb,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Cup2,BT.Reg},
{BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Bhb,BT.Bhb,BT.Bhb,BT.Reg,BT.Reg,BT.Reg,BT.Cup2,BT.Reg,BT.Reg},
{BT.Bhb,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Bhb,BT.Bhb,BT.Bhb,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
{BT.Bhb,BT.Bhb,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Bhb,BT.Bhb,BT.Bhb,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
{BT.Bhb,BT.Bhb,BT.Bhb,BT.Reg,BT.Reg,BT.Reg,BT.Bhb,BT.Bhb,BT.Bhb,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
{BT.Bhb,BT.Bhb,BT.Bhb,BT.Bhb,BT.Reg,BT.Reg,BT.Bhb,BT.Bhb,BT.Bhb,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
{BT.Bhb,BT.Bhb,BT.Bhb,BT.Bhb,BT.Bhb,BT.Reg,BT.Bhb,BT.Bhb,BT.Bhb,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
{BT.Bhb,BT.Bhb,BT.Bhb,BT.Bhb,BT.Bhb,BT.Bhb,BT.Bhb,BT.Bhb,BT.Bhb,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
{BT.Bhb,BT.Bhb,BT.Bhb,BT.Bhb,BT.Bhb,BT.Bhb,BT.Bhb,BT.Bhb,BT.Bhb,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
{BT.Bhb,BT.Bhb,BT.Bhb,BT.Bhb,BT.Bhb,BT.Bhb,BT.Bhb,BT.Bhb,BT.Bhb,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
},

            PartVCondition = new PullBearsCondition(2),
            CandyMatrix = new CandyInfo[,]{ {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.FGr,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.BOr,LevelSettings.Def,LevelSettings.Def,LevelSettings.BGr},
{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.FGr,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.FGr,LevelSettings.FGr,LevelSettings.Def},
{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.WDb,LevelSettings.BBl},
{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.FYe,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.BBl,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.BGr},
{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.FBl,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.WGr,LevelSettings.Def,LevelSettings.Def},
{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
{LevelSettings.Def,LevelSettings.BBl,LevelSettings.Def,LevelSettings.BYe,LevelSettings.FRe,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.BGr,LevelSettings.BPu},
{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Bea,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.BRe,LevelSettings.Def,LevelSettings.Def},
{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Bea,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.BOr,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.BPu,LevelSettings.BGr},
{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def}},
        };


        // The only argument that differs from the calls in Level29 and Level3 is the second, 7
        // here.
        part00.InitialSodaPositions = new InitialSodaPositions(part00.Width, 7, 1, -1, 1);

        // Seven spawners at x 1 to 7, y 8, all sharing the same SpawnSet array and
        // SpawnerType.None. This constructor never assigns SpawnSet, so they take whatever value
        // the inherited field holds at this point.
        part00.Spawners.Add(new Spawner(new GamePosition(1, 8), SpawnSet, SpawnerType.None));
        part00.Spawners.Add(new Spawner(new GamePosition(2, 8), SpawnSet, SpawnerType.None));
        part00.Spawners.Add(new Spawner(new GamePosition(3, 8), SpawnSet, SpawnerType.None));
        part00.Spawners.Add(new Spawner(new GamePosition(4, 8), SpawnSet, SpawnerType.None));
        part00.Spawners.Add(new Spawner(new GamePosition(5, 8), SpawnSet, SpawnerType.None));
        part00.Spawners.Add(new Spawner(new GamePosition(6, 8), SpawnSet, SpawnerType.None));
        part00.Spawners.Add(new Spawner(new GamePosition(7, 8), SpawnSet, SpawnerType.None));


        // Each LevelRegion takes a start position, its own PullBearsCondition and a number. This
        // one starts at (8,1) with a condition of 1 and the number 20.
        part00.LevelRegions.Add(new LevelRegion(new GamePosition(8, 1), new PullBearsCondition(1), 20));
        // Starts at (1,8), the same GamePosition as the first spawner above, with a condition of 2
        // and the number 13; this 2 matches the level-wide condition.
        part00.LevelRegions.Add(new LevelRegion(new GamePosition(1, 8), new PullBearsCondition(2), 13));


        LevelParts.Add(part00);
    }
}
