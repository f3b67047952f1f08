/*
 * Builds a level on one tall 7 by 27 board split into three stacked regions, each with its own
 * bear-collection target. The score thresholds, move limit and overall goal are set first, then
 * the LevelPart with its brick and candy tables, then the regions, which are added in descending
 * start row. No SpawnSet is assigned here, so the value the base class leaves stays in effect.
 */
using UnityEngine;

public class Level86 : CollectHoneyBearsLS
{
	public Level86()
	{
		MaxMoves = 42;

		DefineStarsScore(1000, 4500, 6500);			
		VictoryCondition = new CollectHoneyBearsCondition(34);
		
		// Each matrix has 27 rows of 7 entries, so its first index runs over Height and its second
		// over Width.
		LevelPart lp = new LevelPart()
		{
			Width = 7, 
			Height = 27,
			InitialPos = Vector3.zero,																	
			
			BrickMatrix = new BT[,]
			{
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.HBe1, BT.HBe1, BT.HBe1, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.HBe1, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.HBe2, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.HBe2, BT.HBe3, BT.HBe2, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.HBe2, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.HBe1, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.HBe1, BT.HBe2, BT.HBe1, BT.Reg, BT.Reg},
				{BT.Reg, BT.HBe1, BT.HBe1, BT.Reg, BT.HBe1, BT.HBe1, BT.Reg},
				{BT.HBe1, BT.HBe2, BT.Reg, BT.Reg, BT.Reg, BT.HBe2, BT.HBe1},
				{BT.Reg, BT.Reg, BT.Reg, BT.HBe3, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.HBe3, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.HBe2},
				{BT.HBe2, BT.Reg, BT.HBe2, BT.Reg, BT.HBe2, BT.Reg, BT.Reg},
				{BT.Reg, BT.HBe2, BT.Reg, BT.HBe1, BT.Reg, BT.HBe2, BT.Reg},
				{BT.HBe2, BT.Reg, BT.HBe2, BT.Reg, BT.HBe2, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.HBe2},
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
			},
			
			
			PartVCondition = new CollectHoneyBearsCondition(13),
			
			CandyMatrix = new CandyInfo[,]
			{
				{Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def}
			}
		};
		
		// The start rows 19, 10 and 1 step down by 9, the same value passed as the last argument,
		// and three steps of 9 make up the 27-row Height. The targets 9, 23 and 34 are running
		// totals of HBe cells: BrickMatrix rows 0 to 8 hold 9, rows 9 to 17 hold 14 more, and rows
		// 18 to 26 hold the last 11.
		lp.LevelRegions.Add(new LevelRegion(new GamePosition(1, 19), new CollectHoneyBearsCondition(9), 9));
		lp.LevelRegions.Add(new LevelRegion(new GamePosition(1, 10), new CollectHoneyBearsCondition(23), 9));
		// Reuses the VictoryCondition object set above, so the last region and the level goal
		// share one instance. This line depends on VictoryCondition having been assigned earlier
		// in the constructor.
		lp.LevelRegions.Add(new LevelRegion(new GamePosition(1, 1), VictoryCondition, 9));
			
		LevelParts.Add(lp);
	}		
}
