/*
 * Builds a FindBears level from nine FrozenBear entries, each a GamePosition plus a
 * HiddenObjectSize. They are gathered into a list that becomes the FindBearsCondition, and that
 * same condition object is reused as the 9-by-9 part's PartVCondition. The list has to exist
 * before the condition is created, so it is declared first, ahead of moves and star scores.
 */
using System.Collections.Generic;
using UnityEngine;

public class Level32 : FindBearsLevelSettings
{

    public Level32()
    {
        // Positions such as (9,5) and (9,3) reach 9, equal to Width. In either reading order that
        // is past the zero-based range of these 9-by-9 grids, so they are GamePosition values, not
        // matrix indices. Sizes: five S1x2, three S2x1 and one S4x2.
        var bears = new List<FrozenBear>
        {
             new FrozenBear( new GamePosition(9, 5), HiddenObjectSize.S1x2),
             new FrozenBear(  new GamePosition(9, 3) , HiddenObjectSize.S1x2 ),

             new FrozenBear( new GamePosition(1, 4) , HiddenObjectSize.S1x2 ),
             new FrozenBear(  new GamePosition(3, 2) , HiddenObjectSize.S2x1 ),
             new FrozenBear(  new GamePosition(1, 2) , HiddenObjectSize.S1x2 ),
             new FrozenBear( new GamePosition(4, 6) , HiddenObjectSize.S4x2 ),
              new FrozenBear( new GamePosition(3, 4) , HiddenObjectSize.S2x1 ),
              new FrozenBear( new GamePosition(6, 4) , HiddenObjectSize.S2x1 ),
               new FrozenBear( new GamePosition(1, 6) , HiddenObjectSize.S1x2 ),



        };
        MaxMoves = 35;
        DefineStarsScore(500, 14000, 17000);
        VictoryCondition = new FindBearsCondition(bears);
        // Most bricks alternate BT.Fro and BT.Fro2. BT.Bhb fills columns 3 to 5 of rows 0, 1 and
        // 8, BT.Reg appears only at (row, column) (2,4) and (7,4), and BT.Cag sits at (6,4), (7,3)
        // and (7,5). The only non-Def candy, LevelSettings.Meg at (7,4), therefore lies on a
        // BT.Reg cell with BT.Cag above and on both sides and BT.Bhb below.
        var part0 = new LevelPart()
        {
            Width = 9,
            Height = 9,


            InitialPos = new Vector3(0, 0),


            BrickMatrix = new BT[,]
            {
{BT.Fro,BT.Fro,BT.Fro2,BT.Bhb,BT.Bhb,BT.Bhb,BT.Fro2,BT.Fro,BT.Fro},
{BT.Fro,BT.Fro2,BT.Fro,BT.Bhb,BT.Bhb,BT.Bhb,BT.Fro,BT.Fro2,BT.Fro},
{BT.Fro2,BT.Fro,BT.Fro2,BT.Fro,BT.Reg,BT.Fro,BT.Fro2,BT.Fro,BT.Fro2},
{BT.Fro,BT.Fro2,BT.Fro,BT.Fro,BT.Fro,BT.Fro,BT.Fro,BT.Fro2,BT.Fro},
{BT.Fro2,BT.Fro,BT.Fro2,BT.Fro,BT.Fro2,BT.Fro,BT.Fro2,BT.Fro,BT.Fro2},
{BT.Fro,BT.Fro2,BT.Fro,BT.Fro2,BT.Fro,BT.Fro2,BT.Fro,BT.Fro2,BT.Fro},
{BT.Fro2,BT.Fro,BT.Fro2,BT.Fro,BT.Cag,BT.Fro,BT.Fro2,BT.Fro,BT.Fro2},
{BT.Fro,BT.Fro2,BT.Fro,BT.Cag,BT.Reg,BT.Cag,BT.Fro,BT.Fro2,BT.Fro},
{BT.Fro,BT.Fro,BT.Fro2,BT.Bhb,BT.Bhb,BT.Bhb,BT.Fro2,BT.Fro,BT.Fro},
            },



            PartVCondition = VictoryCondition,
            CandyMatrix = new CandyInfo[,]
            {
{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Meg,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},
{LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def,LevelSettings.Def},

            },
        };


        LevelParts.Add(part0);
    }
}
