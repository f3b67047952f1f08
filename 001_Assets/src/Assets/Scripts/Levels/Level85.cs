/*
 * Configures one level as a single 8 by 8 board. The constructor first sets the spawn colours,
 * move limit, three score thresholds and the win condition, then fills a LevelPart with per-cell
 * direction, brick and candy tables. After the initializer it links four edge cells to other board
 * positions through NeighborMatrix and then registers the part in LevelParts.
 */
using UnityEngine;

public class Level85 : CollectHoneyBearsLS
{
	public Level85()
	{
		SpawnSet = SpawnSet3Colors;
		
		MaxMoves = 30;
		
		DefineStarsScore(4000, 11000, 14000);		

		// The 26 equals the number of cells in BrickMatrix whose type name starts with HBe: 4 in
		// each of rows 0, 1, 6 and 7, and 5 in each of rows 3 and 4.
		VictoryCondition = new CollectHoneyBearsCondition(26);
		
		LevelPart lp = new LevelPart()
		{
			Width = 8, 
			Height = 8,
			InitialPos = Vector3.zero,																	
				
			DirectionMatrix = new Dir[,]
			{
				{Dir.None, Dir.None,Dir.None,Dir.L, Dir.L, Dir.L, Dir.L, Dir.L},
				{Dir.None, Dir.None,Dir.None,Dir.L, Dir.L, Dir.L, Dir.L, Dir.L},
				{Dir.None, Dir.None,Dir.None,Dir.None, Dir.None, Dir.None, Dir.None, Dir.None},
				{Dir.None, Dir.None,Dir.R, Dir.R, Dir.R, Dir.R, Dir.R, Dir.None},
				{Dir.None, Dir.None,Dir.R, Dir.R, Dir.R, Dir.R, Dir.R, Dir.None},
				{Dir.None, Dir.None,Dir.None, Dir.None, Dir.None, Dir.None, Dir.None, Dir.None},
				{Dir.R, Dir.R,Dir.R, Dir.R, Dir.R, Dir.R, Dir.R, Dir.None},
				{Dir.R, Dir.R,Dir.R, Dir.R, Dir.R, Dir.R, Dir.R, Dir.None},


			},
				
			BrickMatrix = new BT[,]
			{
				{BT.Bhb, BT.Bhb, BT.Bhb, BT.HBe2, BT.HBe1, BT.HBe1, BT.HBe1, BT.Reg},
				{BT.Bhb, BT.Bhb, BT.Bhb, BT.HBe2, BT.HBe1, BT.HBe1, BT.HBe1, BT.Reg},
				{BT.Bhb, BT.Bhb, BT.Bhb, BT.Bhb, BT.Bhb, BT.Bhb, BT.Bhb, BT.Bhb},
				{BT.Bhb, BT.Bhb, BT.HBe1, BT.HBe2, BT.HBe1, BT.HBe1, BT.HBe1, BT.Hb},
				{BT.Bhb, BT.Bhb, BT.HBe1, BT.HBe2, BT.HBe1, BT.HBe1, BT.HBe1, BT.Hb},
				{BT.Bhb, BT.Bhb, BT.Bhb, BT.Bhb, BT.Bhb, BT.Bhb, BT.Bhb, BT.Bhb},
				{BT.Reg, BT.Reg, BT.Reg, BT.HBe1, BT.HBe2, BT.HBe2, BT.HBe2, BT.Bhb},
				{BT.Reg, BT.Reg, BT.Reg, BT.HBe1, BT.HBe2, BT.HBe2, BT.HBe2, BT.Bhb},
					
			},
			
			PartVCondition = new CollectHoneyBearsCondition(31),
			
			
			CandyMatrix = new CandyInfo[,]
			{
				{Def, Def, Def, Def, Def, Def, Def, Orn},
				{Def, Def, Def, Def, Def, Orn, Orn, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def}
			}
		};
		
		var pos1 = new GamePosition(3, 8);
		var pos2 = new GamePosition(3, 7);
		
		var pos3 = new GamePosition(8, 1);
		var pos4 = new GamePosition(8, 2);
				
				
		// Sized to match Height and Width. Only the four entries set below are filled; every other
		// slot keeps its default value. pos1 and pos2 go to column 2 of rows 0 and 1, and pos4 and
		// pos3 go to column 7 of rows 6 and 7.
		lp.NeighborMatrix = new GamePosition[8, 8];
		
		lp.NeighborMatrix[0, 2] = pos1;
		lp.NeighborMatrix[1, 2] = pos2;
		
		lp.NeighborMatrix[6, 7] = pos4;
		lp.NeighborMatrix[7, 7] = pos3;
					
		
		LevelParts.Add(lp);
	}		
}
