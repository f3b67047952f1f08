/*
 * Configures a 9-by-9 PullBearsLevelSettings level with 18 moves and a win count of 2. It builds
 * one LevelPart with nine bear target cells along y 8, attaches soda start positions based on the
 * part width, then registers the part.
 */
using UnityEngine;

public class Level67 : PullBearsLevelSettings
{
	public Level67()
	{
		SpawnSet = SpawnSet4Colors;
		MaxMoves = 18;
		DefineStarsScore(1500, 7500, 10000);
		// The count 2 matches the two Bea entries in CandyMatrix's last row, at columns 3 and 5
		// counting from zero.
		VictoryCondition = new PullBearsCondition(2);
		
		LevelPart levelPart;
		// PartVCondition gets a separate PullBearsCondition(2) rather than the level's
		// VictoryCondition, so the two counts must be edited together. The target cells span x 1
		// to 9, one per column.
		levelPart = new LevelPart
		{
			Width = 9,
			Height = 9,
			InitialPos = Vector3.zero,			
			
		BearTargetCells = new System.Collections.Generic.List<GamePosition>{
                new GamePosition(1, 8),
				new GamePosition(2, 8),
				new GamePosition(3, 8),
				new GamePosition(4, 8),
				new GamePosition(5, 8),
				new GamePosition(6, 8),
				new GamePosition(7, 8),
				new GamePosition(8, 8),
				new GamePosition(9, 8),
            },
		BrickMatrix = new[,] {
		{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg,},
		{BT.Reg, BT.Reg, BT.Cup4, BT.Reg, BT.Cup4, BT.Reg, BT.Cup4, BT.Reg, BT.Reg,},
		{BT.Reg, BT.Reg, BT.Reg, BT.Cup4, BT.Reg, BT.Cup4, BT.Reg, BT.Reg, BT.Reg,},
		{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg,},
		{BT.Reg, BT.Reg, BT.Cup2, BT.Cup2, BT.Cup2, BT.Cup2, BT.Cup2, BT.Reg, BT.Reg,},
		{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Cup, BT.Reg, BT.Reg, BT.Reg, BT.Reg,},
		{BT.Reg, BT.Cup, BT.Cup, BT.Reg, BT.Cup, BT.Reg, BT.Cup, BT.Cup, BT.Reg,},
		{BT.Reg, BT.Cup, BT.Cup3, BT.Cup3, BT.Cup3, BT.Cup3, BT.Cup3, BT.Cup, BT.Reg,},
		{BT.Reg, BT.Cup, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Cup, BT.Reg,}},
			PartVCondition = new PullBearsCondition(2),
			
		CandyMatrix = new[,] { 
		{Def, Def, Def, Def, Def, Def, Def, Def, Def},
		{Def, Def, Def, Def, Def, Def, Def, Def, Def},
		{Def, Def, Def, Def, Def, Def, Def, Def, Def},
		{Def, Def, Def, Def, Def, Def, Def, Def, Def},
		{Def, Def, Def, Def, Def, Def, Def, Def, Def},
		{Def, Def, Def, B2Gr, Def, B2Re, Def, Def, Def},
		{Def, Def, Def, Def, Def, Def, Def, Def, Def},
		{Def, Def, Def, Def, Def, Def, Def, Def, Def},
		{Def, Def, Def, Bea, Def, Bea, Def, Def, Def},},
			
		};
		
		// This needs levelPart.Width (9), so it follows the initializer; its second argument is 4
		// here.
		levelPart.InitialSodaPositions = new InitialSodaPositions(levelPart.Width, 4, 1, -1, 1);
		LevelParts.Add(levelPart);
	}
}
