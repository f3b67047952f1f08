/*
 * Configures a single-part pull-bears level. The constructor sets move and score values and a
 * victory condition, then builds one 9 by 9 LevelPart from a brick matrix and a candy matrix of
 * the same shape. It then marks a row of target cells, adds spawners and appends the part to
 * LevelParts. The part has to be fully filled in before that final Add, since the constructor does
 * not touch it afterwards.
 */
using UnityEngine;
using System.Collections.Generic;

public class Level80 : PullBearsLevelSettings
{	
	public Level80() : base()
	{		      
		MaxMoves = 30;

        // Three thresholds in ascending order: 900, 3500, 4500.
        DefineStarsScore(900, 3500, 4500);		
		// VictoryCondition and the part's PartVCondition below are separate instances, and both
		// take 5.
		VictoryCondition = new PullBearsCondition(5);

        LevelPart levelPart = new LevelPart();       
        levelPart.Width = 9;
        levelPart.Height = 9;
        levelPart.InitialPos = Vector3.zero;
        // Nine positions with x from 1 to 9 and y fixed at 8, one for each column of the 9-wide
        // part.
        levelPart.BearTargetCells = new List<GamePosition> { new GamePosition(1, 8), new GamePosition(2, 8), new GamePosition(3, 8), new GamePosition(4, 8), new GamePosition(5, 8), new GamePosition(6, 8), new GamePosition(7, 8), new GamePosition(8, 8), new GamePosition(9, 8) };
        // Nine rows of nine entries. The array shape has to agree with the Width and Height set
        // above, and the candy matrix below uses the same shape.
        levelPart.BrickMatrix = new BT[,] {
            { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
            { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
            { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
            { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
            { BT.Cup2, BT.Cup2, BT.Cag, BT.Cup, BT.Cup2, BT.Cup, BT.Cag, BT.Cup2, BT.Cup2 },
            { BT.Reg, BT.Cup, BT.Reg, BT.Cup3, BT.Reg, BT.Cup3, BT.Reg, BT.Cup, BT.Reg },
            { BT.Reg, BT.Cup4, BT.Cup, BT.Cup, BT.Cup2, BT.Cup, BT.Cup, BT.Cup4, BT.Reg },
            { BT.Reg, BT.Reg, BT.Reg, BT.Cup, BT.Reg, BT.Cup, BT.Reg, BT.Reg, BT.Reg },
            { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg }
        };
        levelPart.PartVCondition = new PullBearsCondition(5);
                                                                                                 
        levelPart.CandyMatrix = new CandyInfo[,] {
            {     BGr, Def, Def, Def, Def, Def, Def, Def,BYe },            
            { Def, Def, Def, Def, Def, Def, Def, Def, Def },
            { Def, Def, Def, Def, Def, Def, Def, Def, Def },
            { Def, Def, Def, Def, Def, Def, Def, Def, Def },
            { Def, Def, BRe, Def, Def, Def,BBl, Def, Def },
            {     BGr, Def, Def, Def, BBl, Def, Def, Def,BYe },
            { Def, Def, Def, Def, Def, Def, Def, Def, Def },
            { Def, Def, Def, Def, Bea, Def, Def, Def, Def },
            { Bea, Def, Bea, Def, Def, Def, Bea, Def, Bea }
        };
        // Takes levelPart.Width rather than a literal, so the value follows any change to Width.
        levelPart.InitialSodaPositions = new InitialSodaPositions(levelPart.Width, 1, 1, -1);
        // These spawners use the inherited SpawnSet, since this constructor does not assign one.
        // Their y is 9, equal to Height.
        levelPart.Spawners.Add(new Spawner(new GamePosition(1, 9), SpawnSet, SpawnerType.None, Dir.None));
        levelPart.Spawners.Add(new Spawner(new GamePosition(2, 9), SpawnSet, SpawnerType.None, Dir.None));
        levelPart.Spawners.Add(new Spawner(new GamePosition(3, 9), SpawnSet, SpawnerType.None, Dir.None));
        levelPart.Spawners.Add(new Spawner(new GamePosition(4, 9), SpawnSet, SpawnerType.None, Dir.None));

        // x = 5 is skipped, so the eight spawners cover columns 1-4 and 6-9.
        levelPart.Spawners.Add(new Spawner(new GamePosition(6, 9), SpawnSet, SpawnerType.None, Dir.None));
        levelPart.Spawners.Add(new Spawner(new GamePosition(7, 9), SpawnSet, SpawnerType.None, Dir.None));
        levelPart.Spawners.Add(new Spawner(new GamePosition(8, 9), SpawnSet, SpawnerType.None, Dir.None));
        levelPart.Spawners.Add(new Spawner(new GamePosition(9, 9), SpawnSet, SpawnerType.None, Dir.None));

        LevelParts.Add(levelPart);        
	}	
}
