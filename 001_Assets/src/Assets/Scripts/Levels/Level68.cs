/*
 * Sets up a 7-wide, 21-tall PullBearsLevelSettings level with 45 moves and four bears to pull. It
 * builds one LevelPart with a target row at y 20 and its own PartVCondition, attaches soda start
 * positions, and registers the part. SpawnSet is not assigned, so it keeps whatever value the base
 * class holds.
 */
using UnityEngine;

public class Level68 : PullBearsLevelSettings
{
	public Level68()
	{		
		MaxMoves = 45;
		DefineStarsScore(1500, 7500, 9000);
		// The count 4 matches the Bea entries in CandyMatrix: one at row 17, column 3, and three
		// at row 18, columns 2 to 4, counting from zero.
		VictoryCondition = new PullBearsCondition(4);
		
		LevelPart levelPart;
		// Both matrices are 21 rows of 7 entries, and the first ten brick rows are all BT.Reg.
		// PartVCondition repeats the count 4 in its own PullBearsCondition. Changing the bear
		// count therefore means editing both conditions and the Bea entries in the candy layout.
		levelPart = new LevelPart
		{
			Width = 7,
			Height = 21,
			InitialPos = Vector3.zero,			
			
		BearTargetCells = new System.Collections.Generic.List<GamePosition>{
                new GamePosition(1, 20),
				new GamePosition(2, 20),
				new GamePosition(3, 20),
				new GamePosition(4, 20),
				new GamePosition(5, 20),
				new GamePosition(6, 20),
				new GamePosition(7, 20),
            },
			BrickMatrix = new[,] {
		{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg,},
		{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg,},
		{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg,},
		{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg,},
		{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg,},
		{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg,},
		{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg,},
		{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg,},
		{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg,},
		{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg,},
		{BT.Reg, BT.Reg, BT.Reg, BT.Cup, BT.Reg, BT.Reg, BT.Reg,},
		{BT.Reg, BT.Reg, BT.Cup, BT.Reg, BT.Cup, BT.Reg, BT.Reg,},
		{BT.Reg, BT.Cup, BT.Reg, BT.Reg, BT.Reg, BT.Cup, BT.Reg,},
		{BT.Cup, BT.Reg, BT.Cup, BT.Reg, BT.Cup, BT.Reg, BT.Cup,},
		{BT.Reg, BT.Reg, BT.Reg, BT.Cup, BT.Reg, BT.Reg, BT.Reg,},
		{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg,},
		{BT.Reg, BT.Reg, BT.Cup2, BT.Cup2, BT.Cup2, BT.Reg, BT.Reg,},
		{BT.Reg, BT.Reg, BT.Cup, BT.Reg, BT.Cup, BT.Reg, BT.Reg,},
		{BT.Reg, BT.Cup, BT.Reg, BT.Reg, BT.Reg, BT.Cup, BT.Reg,},
		{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg,},
		{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg,}},
			PartVCondition = new PullBearsCondition(4),
			
		CandyMatrix = new[,] { 
		{Def, Def, Def, Def, Def, Def, Def},
		{Def, Def, Def, Def, Def, Def, Def},
		{Def, Def, Def, Def, Def, Def, Def},
		{Def, Def, Def, Def, Def, Def, Def},
		{Def, Def, Def, Def, Def, Def, Def},
		{Def, Def, Def, Def, Def, Def, Def},
		{Def, Def, Def, Def, Def, Def, Def},
		{Def, B3Gr, Def, Def, Def, B3Ye, Def},
		{Def, Def, Def, Def, Def, Def, Def},
		{Def, Def, Def, Def, Def, Def, Def},
		{Def, Def, Def, Def, Def, Def, Def},
		{Def, Def, Def, Def, Def, Def, Def},
		{Def, Def, Def, Def, Def, Def, Def},
		{Def, Def, Def, Def, Def, Def, Def},
		{B3Bl, Def, Def, Def, Def, Def, B3Bl},
		{Def, Def, Def, Def, Def, Def, Def},
		{Def, Def, Def, Def, Def, Def, Def},
		{Def, Def, Def, Bea, Def, Def, Def},
		{Def, Def, Bea, Bea, Bea, Def, Def},
		{Def, Def, Def, Def, Def, Def, Def},
		{Def, Def, Def, Def, Def, Def, Def},},
			
		};
		
		// This uses the part's Width of 7. The second argument is 8 here, compared with 6 and 4 in
		// the other PullBears levels.
		levelPart.InitialSodaPositions = new InitialSodaPositions(levelPart.Width, 8, 1, -1, 1);
		// The part is added last, after its soda positions are set.
		LevelParts.Add(levelPart);
	}
}
