/*
 * Configures a CollectChocolate level with one 8-by-7 LevelPart in which every starting candy is
 * LevelSettings.Def and the lower rows are BT.Cho cells. The constructor sets 12 moves, the
 * four-colour spawn set and star scores, then builds the part and adds it to LevelParts.
 */
using UnityEngine;

public class Level31 : CollectChocolateLevelSettings
{
    public Level31()
    {
        MaxMoves = 12;
        SpawnSet = SpawnSet4Colors;

        DefineStarsScore(100, 1500, 3000);

        // BT.Cho fills 24 cells: columns 2 to 5 of rows 3 and 4, and all eight columns of rows 5
        // and 6. BT.Bhb takes the top corners: two cells at each side of rows 0 and 1, and one at
        // each side of row 2. PartVCondition copies VictoryCondition as it stands when this
        // initializer runs, since this constructor never assigns VictoryCondition itself.
        var part0 = new LevelPart()
        {
            Width = 8,
            Height =  7,

            InitialPos = new Vector3(0, 0),

            BrickMatrix = new BT[,]{ {BT.Bhb,BT.Bhb,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Bhb,BT.Bhb},
{BT.Bhb,BT.Bhb,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Bhb,BT.Bhb},
{BT.Bhb,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Reg,BT.Bhb},
{BT.Reg,BT.Reg,BT.Cho,BT.Cho,BT.Cho,BT.Cho,BT.Reg,BT.Reg},
{BT.Reg,BT.Reg,BT.Cho,BT.Cho,BT.Cho,BT.Cho,BT.Reg,BT.Reg},
{BT.Cho,BT.Cho,BT.Cho,BT.Cho,BT.Cho,BT.Cho,BT.Cho,BT.Cho},
{BT.Cho,BT.Cho,BT.Cho,BT.Cho,BT.Cho,BT.Cho,BT.Cho,BT.Cho},},

            PartVCondition = VictoryCondition,
            CandyMatrix = new CandyInfo[,]{ {LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def}},
        };

        LevelParts.Add(part0);
    }
}
