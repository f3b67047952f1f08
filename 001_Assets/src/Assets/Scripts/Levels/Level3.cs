/*
 * Configures a PopTheBottles level on one 7-by-9 LevelPart. The constructor sets five spawn
 * colours, 20 moves, a PopTheBottlesCondition of 6 and star scores, then lays out bricks and
 * starting candies and adds the part to LevelParts. Both matrices are 9 rows of 7, matching Height
 * and Width.
 */
using UnityEngine;

public class Level3 : PopTheBottlesLevelSettings
{

    public Level3()
    {
        SpawnSet = new CandyInfo[] { LevelSettings.Red, LevelSettings.Pur, LevelSettings.Orn, LevelSettings.Blu, LevelSettings.DBl };
        MaxMoves = 20;
        // Six equals the number of B-prefixed entries in the CandyMatrix: BRe, BOr, BPu twice, BBl
        // and BDB.
        VictoryCondition = new PopTheBottlesCondition(6);
        DefineStarsScore(300, 2000, 3000);
        // The BT.Cag cells form a ring of six around the centre, at (row, column) (2,3), (3,2),
        // (3,4), (5,2), (5,4) and (6,3). The CandyMatrix puts a B-prefixed candy in exactly those
        // six cells, so the two grids line up index by index.
        var part0 = new LevelPart()
        {
            Width = 7,
            Height = 9,

            InitialPos = new Vector3(0, 0),

            BrickMatrix = new BT[,]{ {BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
{BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
{BT.Reg,BT.Reg,BT.Reg,BT.Cag,BT.Reg,BT.Reg,BT.Reg},
{BT.Reg,BT.Reg,BT.Cag,BT.Reg,BT.Cag,BT.Reg,BT.Reg},
{BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
{BT.Reg,BT.Reg,BT.Cag,BT.Reg,BT.Cag,BT.Reg,BT.Reg},
{BT.Reg,BT.Reg,BT.Reg,BT.Cag,BT.Reg,BT.Reg,BT.Reg},
{BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},
{BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg},},

            PartVCondition = VictoryCondition,
            CandyMatrix = new CandyInfo[,]{ {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.BRe,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
{LevelSettings.Def,LevelSettings.Def,LevelSettings.BOr,LevelSettings.Def,LevelSettings.BPu,LevelSettings.Def,LevelSettings.Def},
{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
{LevelSettings.Def,LevelSettings.Def,LevelSettings.BBl,LevelSettings.Def,LevelSettings.BDB,LevelSettings.Def,LevelSettings.Def},
{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.BPu,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def}},
        };

        // Same call shape as in Level29 and Level30; only the second argument, 3 here, differs.
        part0.InitialSodaPositions = new InitialSodaPositions(part0.Width,  3, 1, -1, 1);


        LevelParts.Add(part0);
    }
}
