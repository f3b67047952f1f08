/*
 * Builds the settings for one PopTheBottles level in its constructor. It fills the inherited
 * SpawnSet, MaxMoves, star scores and victory condition, then describes a single 9-by-11 LevelPart
 * and appends it to LevelParts. Both BrickMatrix and CandyMatrix are written as 11 rows of 9
 * entries, matching Height and Width. The part reuses the level's own VictoryCondition object as
 * its PartVCondition.
 */
using UnityEngine;

public class Level29 : PopTheBottlesLevelSettings
{   
    
    public Level29()
    {
        // Five colours; the trailing comma inside the initializer adds no sixth element.
        SpawnSet = new CandyInfo[] { LevelSettings.Yel,LevelSettings.Orn,LevelSettings.Red,LevelSettings.Grn,LevelSettings.Blu, };
        MaxMoves = 26;
        DefineStarsScore(100, 1000, 1500);
        // The CandyMatrix below holds nine entries whose names begin with B (BGr three times, BRe
        // and BYe twice each, BBl and BOr once each), the same count as the 9 passed here.
        VictoryCondition = new PopTheBottlesCondition(9);


        // Columns 1 and 7 are BT.Bhb in every row, while columns 0 and 8 alternate between BT.Bhb
        // and BT.Reg. Each B-prefixed candy in those outer columns sits on one of their BT.Reg
        // cells; for example row 2, column 0 holds LevelSettings.BGr. The one inner B-prefixed
        // candy, BGr at row 3, column 4, lies on a BT.Cag cell.
        var part0 = new LevelPart()
        {
            Width = 9,
            Height =  11,

            InitialPos = new Vector3(0, 0),

            BrickMatrix = new BT[,]{ {BT.Bhb,BT.Bhb,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Bhb,BT.Bhb},
{BT.Bhb,BT.Bhb,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Bhb,BT.Reg},
{BT.Reg,BT.Bhb,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Bhb,BT.Bhb},
{BT.Bhb,BT.Bhb,BT.Reg,BT.Reg,BT.Cag,BT.Reg,BT.Reg,BT.Bhb,BT.Reg},
{BT.Reg,BT.Bhb,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Bhb,BT.Bhb},
{BT.Bhb,BT.Bhb,BT.Reg,BT.Reg,BT.Cag,BT.Reg,BT.Reg,BT.Bhb,BT.Reg},
{BT.Reg,BT.Bhb,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Bhb,BT.Bhb},
{BT.Bhb,BT.Bhb,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Bhb,BT.Reg},
{BT.Reg,BT.Bhb,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Bhb,BT.Bhb},
{BT.Bhb,BT.Bhb,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Bhb,BT.Reg},
{BT.Bhb,BT.Bhb,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Bhb,BT.Bhb},},

            PartVCondition = VictoryCondition,
            CandyMatrix = new CandyInfo[,]{ {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
{LevelSettings.BGr,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.BGr,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.BBl},
{LevelSettings.BRe,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Orn,LevelSettings.Orn,LevelSettings.Blu,LevelSettings.Def,LevelSettings.Def,LevelSettings.BGr},
{LevelSettings.BYe,LevelSettings.Def,LevelSettings.Def,LevelSettings.Orn,LevelSettings.Grn,LevelSettings.Red,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Blu,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.BRe},
{LevelSettings.BOr,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.BYe},
{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def}},
        };

        // Only the second argument differs between this level (1), Level3 (3) and Level30 (7); the
        // other values are the same in all three.
        part0.InitialSodaPositions = new InitialSodaPositions(part0.Width, 1, 1, -1, 1);
    
      
        LevelParts.Add(part0);
    }

    
   
}
