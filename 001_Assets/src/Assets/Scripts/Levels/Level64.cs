/*
 * Configures a 7-wide, 20-tall single-part PullBearsLevelSettings level. The constructor sets the
 * spawn set, move limit, score thresholds and win count on inherited members, so it runs after the
 * base constructor. It then builds one LevelPart from literal brick and candy matrices and a row
 * of bear target cells. Soda start positions are attached afterwards, and the finished part is
 * added to LevelParts.
 */
using UnityEngine;

public class Level64 : PullBearsLevelSettings
{
	public Level64()
	{
		SpawnSet = SpawnSet4Colors;
		MaxMoves = 14;
		DefineStarsScore(1500, 7500, 10000);
		// The count 2 matches the two Bea entries in CandyMatrix below: row 13, column 2 and row
		// 18, column 4, counting from zero.
		VictoryCondition = new PullBearsCondition(2);
		
		LevelPart levelPart;
		// Each matrix literal is 20 rows of 7 entries, matching Height and Width. The seven
		// BearTargetCells have x from 1 to 7, one per column, all with y 18. Unlike the other
		// PullBears levels here, PartVCondition is not assigned.
		levelPart = new LevelPart
		{
			Width = 7,
			Height = 20,
			InitialPos = Vector3.zero,			
			
		BearTargetCells = new System.Collections.Generic.List<GamePosition>{
                new GamePosition(1, 18),
				new GamePosition(2, 18),
				new GamePosition(3, 18),
				new GamePosition(4, 18),
				new GamePosition(5, 18),
				new GamePosition(6, 18),
				new GamePosition(7, 18),
            },
			BrickMatrix = new[,] {
		{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg,},
		{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg,},
		{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg,},
		{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Cag, BT.Reg, BT.Reg,},
		{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg,},
		{BT.Reg, BT.Reg, BT.Reg, BT.Cag, BT.Reg, BT.Reg, BT.Reg,},
		{BT.Reg, BT.Cag, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg,},
		{BT.Reg, BT.Reg, BT.Cup3, BT.Cup3, BT.Cup3, BT.Reg, BT.Reg,},
		{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg,},
		{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg,},
		{BT.Reg, BT.Reg, BT.Cag, BT.Reg, BT.Reg, BT.Reg, BT.Reg,},
		{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg,},
		{BT.Reg, BT.Reg, BT.Cup2, BT.Reg, BT.Cup2, BT.Reg, BT.Reg,},
		{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg,},
		{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg,},
		{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg,},
		{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg,},
		{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg,},
		{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg,},
		{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg,}},
			
		CandyMatrix = new[,] { 
		{Def, Def, Def, Def, Def, Def, Def},
		{Def, Def, Def, Def, Def, Def, Def},
		{Def, Def, Def, Def, Def, Def, Def},
		{Def, Def, Def, Def, B2Pu, Def, Def},
		{Def, Def, FBl, Def, Def, Def, Def},
		{Def, Def, Def, B2Bl, Def, Def, Def},
		{Def, B2Ye, Def, Def, Def, FRe, Def},
		{Def, Def, Def, Def, Def, Def, Def},
		{Def, Def, Def, Def, Def, B3Gr, Def},
		{Def, Def, Def, Def, Def, Def, Def},
		{Def, Def, B3Re, Def, Def, Def, Def},
		{Def, Def, Def, Def, Def, Def, Def},
		{Def, Def, Def, Def, Def, Def, Def},
		{Def, Def, Bea, Def, FGr, Def, Def},
		{Def, Def, Def, Def, Def, Def, Def},
		{Def, Def, Def, Def, Def, Def, Def},
		{Def, Def, Def, Def, Def, Def, Def},
		{Def, Def, Def, FYe, Def, Def, Def},
		{Def, Def, Def, Def, Bea, Def, Def},
		{Def, Def, Def, Def, Def, Def, Def},},
			
		};
		
		// This comes after the initializer because it reads levelPart.Width, which cannot be
		// referenced inside the object's own initializer. The other arguments are per-level
		// literals, 6 being the second here.
		levelPart.InitialSodaPositions = new InitialSodaPositions(levelPart.Width, 6, 1, -1, 1);
		
		// The part is registered only once it is fully configured, soda positions included.
		LevelParts.Add(levelPart);
	}
}
