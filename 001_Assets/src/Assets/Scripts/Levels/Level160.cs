/*
 * Configures a single-part pull-bears level: the constructor sets the inherited spawn set, move
 * limit, star thresholds and victory condition, then builds one 9 by 9 LevelPart from a brick
 * layout, a candy layout, a row of bear target positions and a bottle spawner, and adds it to
 * LevelParts. The part's soda layout is built from lp.Width, so it is attached only after the
 * object initializer has set that width.
 */
using UnityEngine;
using System.Collections.Generic;

public class Level160 : PullBearsLevelSettings
{
    public Level160()
    {
        SpawnSet = SpawnSet4Colors;
        MaxMoves = 15;

        DefineStarsScore(1000, 5500, 8000);

        // PartVCondition below gets its own PullBearsCondition built with the same value 2, not
        // this instance, so the level and the part hold two separate condition objects.
        VictoryCondition = new PullBearsCondition(2);

        //==========================================================================================================================================

        LevelPart lp = new LevelPart
        {
            Width = 9,
            Height = 9,
            InitialPos = Vector3.zero,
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
                new GamePosition(9, 9),
            },
            BrickMatrix = new BT[,]
            {
                { BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg },
                { BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg },
                { BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg },
                { BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg },
                { BT.Reg,  BT.Reg,  BT.Reg,  BT.Hon4, BT.Cag,  BT.Hon4, BT.Reg,  BT.Reg,  BT.Reg },
                { BT.Reg,  BT.Reg,  BT.Hon4, BT.Hon3, BT.Cag,  BT.Hon3, BT.Hon4, BT.Reg,  BT.Reg },
                { BT.Reg,  BT.Hon1, BT.Hon4, BT.Hon5, BT.Cag,  BT.Hon5, BT.Hon4, BT.Hon1, BT.Reg },
                { BT.Reg,  BT.Hon1, BT.Hon3, BT.Bhb,  BT.Cag,  BT.Bhb,  BT.Hon3, BT.Hon1, BT.Reg },
                { BT.Reg,  BT.Hon1, BT.Reg,  BT.Bhb,  BT.Bhb,  BT.Bhb,  BT.Reg,  BT.Hon1, BT.Reg },
            },
            PartVCondition = new PullBearsCondition(2),
            CandyMatrix = new CandyInfo[,]
            {
                {Def, Def, Def, Def, Swr, Def, Def, Def, Def},
                {Def, Def, Def, Def, Swr, Def, Def, Def, Def},
                {Def, Def, Def, Def, Swr, Def, Def, Def, Def},
                {Def, Def, Def, Def, Swr, Def, Def, Def, Def},
                {Def, Def, Def, Def, Swr, Def, Def, Def, Def},
                {Def, Def, Def, Def, Swr, Def, Def, Def, Def},
                {Def, Def, Def, Def, Swr, Def, Def, Def, Def},
                {Def, Swr, Swr, Swr, Swr, Swr, Swr, Swr, Def},
                {Def, Swr, Bea, Swr, Def, Swr, Bea, Swr, Def},
            },
        };

        {
            // InitialSodaPositions reads lp.Width, which is 9 here; this block runs after the
            // initializer has finished, so that value is already set when it is read.
            lp.InitialSodaPositions = new InitialSodaPositions(lp.Width, 3, 1, -1, 1);
            // A single Bottles spawner at position (5, 2) facing Dir.U draws from eight entries;
            // the candy layout's middle column is Swr in every row, and the brick layout has Cag
            // cells in that column's lower rows.
            lp.Spawners.Add(new Spawner(new GamePosition(5, 2), new[] { Grn, Orn, Blu, Yel, BGr, BOr, BBl, BYe }, SpawnerType.Bottles, Dir.U));
        }

        // The level consists of this one part; no further parts are added.
        LevelParts.Add(lp);
    }
}
