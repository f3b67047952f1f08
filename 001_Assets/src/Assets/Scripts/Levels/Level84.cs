/*
 * Sets up a one-part pull-bears level on a tall 7 by 20 grid. After the move, score and victory
 * values are set, the constructor fills brick and candy matrices of 20 rows by 7 columns. It then
 * marks a target row, sets the initial soda positions and adds two LevelRegions before appending
 * the part to LevelParts.
 */
using UnityEngine;
using System.Collections.Generic;

public class Level84 : PullBearsLevelSettings
{	
	public Level84() : base()
	{		
		SpawnSet = SpawnSet5Colors;
		MaxMoves = 26;
        // Ascending thresholds: 300, 5000, 6000.
        DefineStarsScore(300, 5000, 6000);	
		// VictoryCondition and PartVCondition both take 3 but are separate instances. The candy
		// matrix below holds exactly three Bea entries, two in row 15 and one in row 19.
		VictoryCondition = new PullBearsCondition(3);

        LevelPart levelPart = new LevelPart();       
        levelPart.Width= 7;
        levelPart.Height = 20;
        levelPart.InitialPos = Vector3.zero;
        // Seven positions with x from 1 to 7 at y = 19, one for each column of the 7-wide part.
        levelPart.BearTargetCells = new List<GamePosition> { new GamePosition(1, 19), new GamePosition(2, 19), new GamePosition(3, 19), new GamePosition(4, 19), new GamePosition(5, 19), new GamePosition(6, 19), new GamePosition(7, 19)};

        // Twenty rows of seven, matching Height and Width. Rows 5 and 9 both repeat the Cup, Cup2,
        // Cup3, Cup4, Cup3, Cup2, Cup sequence, which is symmetric around the middle column.
        levelPart.BrickMatrix = new BT[,] {            
            { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},            
            { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
            { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
            { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
            { BT.Cup, BT.Cup2, BT.Cup3, BT.Cup4, BT.Cup3, BT.Cup2, BT.Cup },
            { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg }, 
            { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
            { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
            { BT.Cup, BT.Cup2, BT.Cup3, BT.Cup4, BT.Cup3, BT.Cup2, BT.Cup },
            { BT.Reg, BT.Reg, BT.Cag, BT.Reg, BT.Cag, BT.Reg, BT.Reg },
            { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg }, 
            { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
            { BT.Reg, BT.Cag, BT.Reg, BT.Reg, BT.Reg, BT.Cag, BT.Reg },
            { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
            { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
            { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
            { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
            { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
            { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
            { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg }
        };
        levelPart.PartVCondition = new PullBearsCondition(3);
                                                                                                 
        levelPart.CandyMatrix = new CandyInfo[,] {            
            { Def, Def, Def, Def, Def, Def, Def },
            { Def, Def, Def, Def, Def, Def, Def },
            { Def, Def, Def, Def, Def, Def, Def },
            { Def, Def, Def, Def, Def, Def, Def },
            { Def, Def, Def, Def, Def, Def, Def },
            { Def, Def, Def, Def, Def, Def, Def },
            { Def, Def, Def, Def, Def, Def, Def },
            { Def, Def, Def, Def, Def, Def, Def },
            { Def, Def, Def, Def, Def, Def, Def },
            { Def, Def, FRe, Def, FBl, Def, Def },
            { Def, Def, Def, Def, Def, Def, Def },
            { Def, Def, Def, Def, Def, Def, Def },
            { Def, FRe, Def, Def, Def, FGr, Def },
            { Def, Def, Def, Def, Def, Def, Def },
            { Def, Bea, Def, Def, Def, Bea, Def },
            { Def, Def, Def, Def, Def, Def, Def },
            { Def, Def, Def, Def, Def, Def, Def },
            { Def, Def, Def, Def, Def, Def, Def },
            { Def, Def, Def, Bea, Def, Def, Def },
            { Def, Def, Def, Def, Def, Def, Def }

        };   
        // Takes Width and then 20, the same value as Height, where Level80 passes 1 in that
        // position.
        levelPart.InitialSodaPositions = new InitialSodaPositions(levelPart.Width, 20, 1, -1);
        // The first region starts at (1, 2) with the level's own condition object and 19 as its
        // last argument. The second starts at (1, 22) with a separate PullBearsCondition of 1 and
        // 9 as its last argument.
        levelPart.LevelRegions.Add(new LevelRegion(new GamePosition(1, 2), VictoryCondition, 19));
        levelPart.LevelRegions.Add(new LevelRegion(new GamePosition(1, 22), new PullBearsCondition(1), 9));
        LevelParts.Add(levelPart);       
	}
}
