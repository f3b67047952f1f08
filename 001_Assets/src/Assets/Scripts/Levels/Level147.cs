/*
 * Sets up one PullBearsLevelSettings level on a tall board, 8 wide and 27 high, with four spawn
 * colours, 22 moves and a PullBearsCondition of 2. The single part lists bear target cells and a
 * brick layout whose literal rows are labelled from 27 down to 1. Bhb lines both outer columns
 * from rows 10 to 18, under a row of Hon1 at row 19, and Cag cells are scattered through rows 4 to
 * 22. After the initializer, soda start positions are attached and the part is appended to
 * LevelParts.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Adds no members of its own. Everything specific to this level is assigned in the constructor.
/// </summary>
public class Level147 : PullBearsLevelSettings
{
    /// <summary>
    /// Assigns inherited members in order and builds one LevelPart with an object initializer. Two
    /// statements follow that need the finished part1 variable.
    /// </summary>
    public Level147()
    {
        // initial level settings
        SpawnSet = SpawnSet4Colors;        
        MaxMoves = 22;      
     
        // The three scores rise as 300, 5000 and 6000, with a far larger step between the first
        // two.
        DefineStarsScore(300, 5000, 6000);
        // The 2 equals the number of Bea entries in CandyMatrix. Those entries sit in the 25th
        // literal row, which is row 3 under the bottom-up labels, at columns 3 and 6.
        // BearTargetCells runs its first argument from 1 to 8, one per column, with the second
        // fixed at 25, so the targets lie 22 labelled rows above the Bea entries. PartVCondition
        // below builds its own PullBearsCondition(2) instead of reusing this object, so changing
        // one does not change the other.
        VictoryCondition = new PullBearsCondition (2);        
        
        // level parts
        LevelPart part1 = new LevelPart
        {
            Width = 8,
            Height = 27,
            InitialPos = new Vector3(0, 0, 0),

            BearTargetCells = new List<GamePosition>
            {
                new GamePosition(1, 25),
                new GamePosition(2, 25),
                new GamePosition(3, 25),
                new GamePosition(4, 25),
                new GamePosition(5, 25),
                new GamePosition(6, 25),
                new GamePosition(7, 25),
                new GamePosition(8, 25),
            },
            
            BrickMatrix = new BT[,]
            {
                {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg}, //27
                {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg}, //26
                {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg}, //25
                {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg}, //24
                {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg}, //23
                {BT.Reg, BT.Reg, BT.Cag, BT.Reg, BT.Cag, BT.Cag, BT.Reg, BT.Reg}, //22
                {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg}, //21
                {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg}, //20
                {BT.Reg, BT.Hon1, BT.Hon1, BT.Hon1, BT.Hon1, BT.Hon1, BT.Hon1, BT.Reg}, //19
                {BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb}, //18
                {BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb}, //17
                {BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb}, //16
                {BT.Bhb, BT.Reg, BT.Reg, BT.Cag, BT.Cag, BT.Reg, BT.Reg, BT.Bhb}, //15
                {BT.Bhb, BT.Cag, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Cag, BT.Bhb}, //14
                {BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb}, //13
                {BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb}, //12
                {BT.Bhb, BT.Reg, BT.Cag, BT.Cag, BT.Cag, BT.Reg, BT.Reg, BT.Bhb}, //11
                {BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb}, //10
                {BT.Reg, BT.Hon2, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Hon2,BT.Reg},//9
                {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},//8
                {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},//7
                {BT.Reg, BT.Cag, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},//6
                {BT.Reg, BT.Cag, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},//5
                {BT.Reg, BT.Cag, BT.Reg, BT.Cag, BT.Cag, BT.Reg, BT.Cag, BT.Reg},//4
                {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},//3
                {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},//2
                {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg} //1
            },

            PartVCondition = new PullBearsCondition(2),
            // list goes from last row to the frist row
            CandyMatrix = new CandyInfo[,]
			{
                {LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def,LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
                {LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def,LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
                {LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def,LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
                {LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def,LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
                {LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def,LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
                {LevelSettings.Def, LevelSettings.Def, LevelSettings.B2Gr, LevelSettings.Swr, LevelSettings.Swr,LevelSettings.B2Ye, LevelSettings.Def, LevelSettings.Def},
                {LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr,LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def},
                {LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def,LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
                {LevelSettings.Def,LevelSettings.FBl, LevelSettings.B2Or, LevelSettings.Def, LevelSettings.Def,LevelSettings.B2Bl, LevelSettings.FYe, LevelSettings.Def},
                {LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def,LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
                {LevelSettings.Def, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr,LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Def},
                {LevelSettings.Def, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr,LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Def},
                {LevelSettings.Def, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def,LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Def},
                {LevelSettings.Def, LevelSettings.Swr, LevelSettings.B2Ye, LevelSettings.Swr, LevelSettings.Swr,LevelSettings.B2Gr, LevelSettings.Swr, LevelSettings.Def},
                {LevelSettings.Def, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def,LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Def},
                {LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def,LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
                {LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr,LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def},
                {LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def,LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
                {LevelSettings.Swr, LevelSettings.B2Or, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def,LevelSettings.Def, LevelSettings.B2Bl, LevelSettings.Swr},
                {LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def,LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr},
                {LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def,LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
                {LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def,LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr},
                {LevelSettings.B2Gr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def,LevelSettings.Def,LevelSettings.Def, LevelSettings.B2Ye},
                {LevelSettings.Def, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr,LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Def},
                {LevelSettings.Def, LevelSettings.Swr, LevelSettings.Bea, LevelSettings.Swr, LevelSettings.Swr,LevelSettings.Bea, LevelSettings.Swr, LevelSettings.Def},
                {LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Swr,LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def},
                {LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def,LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
            }
        };

        // This is set after the initializer because it reads part1.Width, 8 here. The second
        // argument is 5, against 3 in the other PullBearsLevelSettings level and 0 or 1 in the
        // PopTheBottlesLevelSettings levels.
        part1.InitialSodaPositions = new InitialSodaPositions(part1.Width, 5, 1, -1, 1);
        
        // This is the level's only part.
        LevelParts.Add(part1);
    }

}
