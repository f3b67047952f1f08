/*
 * Sets up a short 15-move, five-colour level on one 8 by 8 board whose bricks form a symmetric
 * pattern. Both the level and the part have a goal of 16 collected honey bears.
 */
using UnityEngine;

public class Level88 : CollectHoneyBearsLS
{
	public Level88()
	{
		SpawnSet = SpawnSet5Colors;
		
		MaxMoves = 15;
		
		DefineStarsScore(1500, 7500, 10000);				
		// BrickMatrix holds exactly 16 BT.HBe2 cells, two per row along the diagonals, which is
		// the same count this condition and PartVCondition ask for. The two are separate condition
		// objects with equal targets.
		VictoryCondition = new CollectHoneyBearsCondition(16);
		
		LevelPart lp1 = new LevelPart()
		{
			Width = 8, 
			Height = 8,
			InitialPos = Vector3.zero,																	
				
				
			BrickMatrix = new BT[,]
			{
				{BT.HBe2, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.HBe2},
				{BT.Reg, BT.HBe2, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.HBe2, BT.Reg},
				{BT.Reg, BT.Reg, BT.HBe2, BT.Hon2, BT.Hon2, BT.HBe2, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Hon2, BT.HBe2, BT.HBe2, BT.Hon2, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Hon2, BT.HBe2, BT.HBe2, BT.Hon2, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.HBe2, BT.Hon2, BT.Hon2, BT.HBe2, BT.Reg, BT.Reg},
				{BT.Reg, BT.HBe2, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.HBe2, BT.Reg},
				{BT.HBe2, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.HBe2},
					
			},
			
			PartVCondition = new CollectHoneyBearsCondition(16),
			
			
			CandyMatrix = new CandyInfo[,]
			{
				{Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def}
			}

		};
		
		LevelParts.Add(lp1);
	}		
}
