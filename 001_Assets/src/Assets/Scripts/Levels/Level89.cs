/*
 * Sets up a 35-move, five-colour level on one 8 by 16 board divided into four regions with rising
 * bear targets, the last of which is tied to the level's own win condition. The LevelPart carries
 * only brick and candy tables, with no direction table, neighbour links or PartVCondition. The
 * regions are appended from start row 13 down to row 1.
 */
using UnityEngine;

public class Level89 : CollectHoneyBearsLS
{
	public Level89()
	{
		SpawnSet = SpawnSet5Colors;
		
		MaxMoves = 35;
		
		DefineStarsScore(300, 5000, 6000);		
		
		VictoryCondition = new CollectHoneyBearsCondition(21);
		
		LevelPart lp = new LevelPart()
		{
			Width = 8, 
			Height = 16,
			InitialPos = Vector3.zero,					
			
			BrickMatrix = new BT[,]
			{
				{BT.Reg, BT.Reg, BT.Hon1, BT.Reg, BT.Hon3, BT.Reg, BT.Reg, BT.Reg},
				{BT.Hon1, BT.Reg, BT.Reg, BT.Hon2, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Hon1, BT.HBe2, BT.HBe2, BT.Hon2, BT.HBe2, BT.Reg, BT.Reg},
				{BT.Hon1, BT.Reg, BT.HBe1, BT.Reg, BT.HBe3, BT.Reg, BT.Hon2, BT.Reg},
				{BT.Reg, BT.Hon2, BT.Reg, BT.Hon2, BT.Reg, BT.Hon2, BT.Reg, BT.Hon1},
				{BT.Hon1, BT.HBe1, BT.Hon2, BT.HBe1, BT.Hon2, BT.Reg, BT.Hon1, BT.Reg},
				{BT.Reg, BT.Hon1, BT.HBe2, BT.Hon3, BT.HBe1, BT.Hon1, BT.HBe1, BT.Hon1},
				{BT.Hon1, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Hon1, BT.Reg},
				{BT.Hon1, BT.HBe1, BT.Hon3, BT.Reg, BT.Hon1, BT.Reg, BT.Hon1, BT.Reg},
				{BT.Reg, BT.Hon1, BT.HBe1, BT.Hon2, BT.Reg, BT.Hon2, BT.Reg, BT.Hon1},
				{BT.Hon1, BT.Reg, BT.Hon2, BT.HBe2, BT.Hon1, BT.HBe1, BT.Hon1, BT.Reg},
				{BT.Reg, BT.Hon1, BT.HBe3, BT.Hon2, BT.Reg, BT.Hon2, BT.Reg, BT.Hon1},
				{BT.Reg, BT.Reg, BT.Reg, BT.Hon1, BT.Hon1, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Hon1, BT.HBe2, BT.HBe2, BT.HBe4, BT.Hon1, BT.Hon1},
				{BT.Reg, BT.Hon1, BT.HBe1, BT.HBe1, BT.HBe1, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
			},
						
			CandyMatrix = new CandyInfo[,]
			{
				{Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def},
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
		
		// The start rows 13, 9, 5 and 1 step by 4, and 4 times 4 gives the 16-row Height. The
		// targets are running totals of HBe cells per four BrickMatrix rows: rows 0 to 3 hold 5,
		// rows 4 to 7 another 5, rows 8 to 11 another 5 and rows 12 to 15 the last 6, which gives
		// 5, 10, 15 and 21.
		lp.LevelRegions.Add(new LevelRegion(new GamePosition(1, 13), new CollectHoneyBearsCondition(5), 8));
		lp.LevelRegions.Add(new LevelRegion(new GamePosition(1, 9), new CollectHoneyBearsCondition(10), 8));
		lp.LevelRegions.Add(new LevelRegion(new GamePosition(1, 5), new CollectHoneyBearsCondition(15), 8));
		// Shares the VictoryCondition instance set above. Its target of 21 is also the value
		// passed as the last argument here, where the other regions receive 8.
		lp.LevelRegions.Add(new LevelRegion(new GamePosition(1, 1), VictoryCondition, 21));
		
		LevelParts.Add(lp);
	}		
}
