/*
 * Configures a pull-bears level on one tall board. The constructor first sets the spawn sets, move
 * limit, star scores and win condition on the inherited settings. It then builds one LevelPart
 * whose brick and candy matrices each hold 24 rows of 9 entries. After the part's initializer,
 * soda positions, a spawn restriction and two spawners are applied to that same part object. Only
 * then is the part appended to LevelParts.
 */
using System.Collections.Generic;
using UnityEngine;

public class Level106 : PullBearsLevelSettings
{
    public Level106()
    {
        SpawnSet = SpawnSet5Colors;
        // Eight entries. Both spawners added below are constructed with this same array reference,
        // so they are handed identical sets.
        SodaSpawnSet = new[] { Yel, Orn, Grn, Blu, BGr, BBl, BYe, BOr };
        MaxMoves = 32;
        // Three rising thresholds, 300 < 5000 < 7000.
        DefineStarsScore(300, 5000, 7000);
        // The 2 equals the number of Bea entries in the candy matrix's last row. PartVCondition
        // below is given its own new PullBearsCondition(2) rather than this instance.
        VictoryCondition = new PullBearsCondition(2);

        // BearTargetCells lists nine positions: x runs from 1 to 9 and y is fixed at 23.
        // BrickMatrix and CandyMatrix both hold 24 rows of 9 entries, matching Height and Width,
        // so a row and column index lines up between the two. Because this is an object
        // initializer, the part's own Width cannot be read inside it.
        var lp = new LevelPart
        {
            Width = 9,
            Height = 24,
            InitialPos = Vector3.zero,
            BearTargetCells = new List<GamePosition>
            {
                new GamePosition(1, 23), new GamePosition(2, 23), new GamePosition(3, 23),
                new GamePosition(4, 23), new GamePosition(5, 23), new GamePosition(6, 23),
                new GamePosition(7, 23), new GamePosition(8, 23), new GamePosition(9, 23)
            },
            BrickMatrix = new BT[,]
            {
                {BT.Reg,  BT.Bhb, BT.Reg,  BT.Reg,  BT.Reg, BT.Reg,  BT.Reg, BT.Bhb, BT.Reg},
                {BT.Reg,  BT.Reg, BT.Hon1, BT.Reg,  BT.Hon1,BT.Reg,  BT.Hon1,BT.Reg, BT.Reg},
                {BT.Bhb,  BT.Reg, BT.Hon3, BT.Hon3, BT.Hon3,BT.Hon3, BT.Hon3,BT.Reg, BT.Bhb},
                {BT.Bhb,  BT.Hon1,BT.Reg,  BT.Reg,  BT.Reg, BT.Reg,  BT.Reg, BT.Hon1,BT.Bhb},
                {BT.Hon1, BT.Reg, BT.Reg,  BT.Hon3, BT.Hon3,BT.Hon3, BT.Reg,  BT.Reg, BT.Hon1},
                {BT.Reg,  BT.Hon3,BT.Reg,  BT.Reg,  BT.Reg, BT.Reg,  BT.Reg, BT.Hon3,BT.Reg},
                {BT.Reg,  BT.Reg, BT.Reg,  BT.Reg,  BT.Reg, BT.Reg,  BT.Reg, BT.Reg, BT.Reg},
                {BT.Reg,  BT.Hon1,BT.Reg,  BT.Reg,  BT.Reg, BT.Reg,  BT.Reg, BT.Hon1,BT.Reg},
                {BT.Reg,  BT.Reg, BT.Reg,  BT.Hon2, BT.Hon2,BT.Hon2, BT.Reg,  BT.Reg, BT.Reg},
                {BT.Bhb,  BT.Reg, BT.Hon1, BT.Reg,  BT.Reg, BT.Reg,  BT.Hon1, BT.Reg, BT.Bhb},
                {BT.Bhb,  BT.Hon3,BT.Reg,  BT.Reg,  BT.Reg, BT.Reg,  BT.Reg, BT.Hon3,BT.Bhb},
                {BT.Bhb,  BT.Reg, BT.Reg,  BT.Reg,  BT.Reg, BT.Reg,  BT.Reg, BT.Reg, BT.Bhb},
                {BT.Reg,  BT.Hon3,BT.Reg,  BT.Hon1, BT.Hon1,BT.Hon1, BT.Reg,  BT.Hon3,BT.Reg},
                {BT.Reg,  BT.Hon1,BT.Reg,  BT.Reg,  BT.Reg, BT.Reg,  BT.Reg, BT.Hon1,BT.Reg},
                {BT.Reg,  BT.Reg, BT.Reg,  BT.Reg,  BT.Reg, BT.Reg,  BT.Reg, BT.Reg, BT.Reg},
                {BT.Bhb,  BT.Hon1,BT.Hon2, BT.Hon3, BT.Hon3,BT.Hon3, BT.Hon2, BT.Hon1,BT.Bhb},
                {BT.Bhb,  BT.Reg, BT.Reg,  BT.Hon1, BT.Hon1,BT.Hon1, BT.Reg,  BT.Reg, BT.Bhb},
                {BT.Reg,  BT.Reg, BT.Reg,  BT.Reg,  BT.Hon1,BT.Reg,  BT.Reg,  BT.Reg, BT.Reg},
                {BT.Reg,  BT.Reg, BT.Reg,  BT.Reg,  BT.Hon1,BT.Reg,  BT.Reg,  BT.Reg, BT.Reg},
                {BT.Reg,  BT.Hon1,BT.Reg,  BT.Reg,  BT.Reg, BT.Reg,  BT.Reg, BT.Hon1,BT.Reg},
                {BT.Reg,  BT.Reg, BT.Reg,  BT.Reg,  BT.Reg, BT.Reg,  BT.Reg, BT.Reg, BT.Reg},
                {BT.Reg,  BT.Reg, BT.Reg,  BT.Reg,  BT.Hon1,BT.Reg,  BT.Reg, BT.Reg, BT.Reg},
                {BT.Bhb,  BT.Reg, BT.Reg,  BT.Reg,  BT.Reg, BT.Reg,  BT.Reg, BT.Reg, BT.Bhb},
                {BT.Bhb,  BT.Reg, BT.Reg,  BT.Reg,  BT.Reg, BT.Reg,  BT.Reg, BT.Reg, BT.Bhb}
            },
            PartVCondition = new PullBearsCondition(2),
            CandyMatrix = new[,]
            {
                {Def,Def,Def,Def, Def, Def, Def,Def,Def},
                {Def,Def,HBl,Def, Meg, Def, HPu,Def,Def},
                {Def,Def,VGr,Def, HPu,Def, VYe,Def,Def},
                {Def,Def,Def,Def, Def, Def, Def,Def,Def},
                {Def,Def,Def,Def, Def, Def, Def, Def, Def},
                {Def,VBl,Def,Def, Def, Def, Def, VGr, Def},
                {Def,Def,Def,Def, Def, Def, Def, Def, Def},
                {Def,B2Gr,Def, Def, Def, Def, Def, B2Ye, Def},
                {Def,Def,Def,Def, Def, Def, Def, Def, Def},
                {Def,Def,Def,HRe, Meg, VBl, Def, Def, Def},
                {Def,Def,Def,Def, Def, Def, Def, Def, Def},
                {Def,Def,Def,Def, Def, Def, Def, Def, Def},
                {Def,Def,Def,Meg, VGr, BRe, Def, Def, Def},
                {Def,Def,Def,Def, Def, Def, Def, Def, Def},
                {Def,Def,Def,Def, Def, Def, Def, Def, Def},
                {Def,Def,BBl,Def, Def, Def, BGr, Def, Def},
                {Def,Def,Def,Def, BGr, Def, Def, Def, Def},
                {Def,Def,Def,Def, BBl, Def, Def, Def, Def},
                {Def,Def,Def,Def, BGr, Def, Def, Def, Def},
                {Def,BYe,Def,Def, Def, Def, Def, BOr, Def},
                {Def,Def,Def,Def, Def, Def, HOr, Def, Def},
                {Def,Def,Def,Def, BBl, Def, Def, Def, Def},
                {Def,Def,Def,Def, Def, Def, Def, Def, Def},
                {Def,Def,Def,Bea, Def, Bea, Def, Def, Def}
            }
        };

        // Placed after the initializer because it reads lp.Width, which is only reachable once lp
        // exists. Here that value is 9.
        lp.InitialSodaPositions = new InitialSodaPositions(lp.Width, 0, 1, -1, 1);
        // Adds one restriction keyed by a jelly bottle of random color, with the value 1.
        lp.SodaSpawnRestrictions.Add(new CandyInfo(ElementType.JellyBottle, CandyColor.Random), 1);
        // The two spawners sit at x 1 and x 9, the ends of the x range used by BearTargetCells.
        // Both are at y 7, and every other argument is the same.
        lp.Spawners.Add(new Spawner(new GamePosition(1, 7), SodaSpawnSet, SpawnerType.None, Dir.None, 1, -1));
        lp.Spawners.Add(new Spawner(new GamePosition(9, 7), SodaSpawnSet, SpawnerType.None, Dir.None, 1, -1));

        // Appended last, after the soda, restriction and spawner changes above, as the level's
        // only part.
        LevelParts.Add(lp);
    }
}
