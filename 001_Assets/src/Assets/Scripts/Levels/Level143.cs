/*
 * Configures a CollectHoneyBearsLS level on a 9-by-9 part with just 18 moves, the five-color spawn
 * set and a goal count of 11, the same count Level140 uses. Unlike Level140, it adds no
 * LevelRegion entries. The only conditions set here are VictoryCondition and the part's
 * PartVCondition, which are the same instance.
 */
using UnityEngine;


public class Level143 : CollectHoneyBearsLS
{
	public Level143()
	{
		MaxMoves = 18;
		SpawnSet = SpawnSet5Colors;
		VictoryCondition = new CollectHoneyBearsCondition(11);
		DefineStarsScore(2000, 5000, 7500);
		
		// Rows 6 to 8 (zero-based) form two 3-wide Cag blocks spanning columns 1–3 and 5–7. HBe2
		// sits in the center column of each block in rows 7 and 8.
		LevelParts.Add(new LevelPart {
			Width = 9,
			Height = 9,
			InitialPos = Vector3.zero,
			
			BrickMatrix = new BT[,]	{
				{BT.Reg,  BT.Reg,  BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg,  BT.Reg},
				{BT.Reg,  BT.Reg,  BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg,  BT.Reg},
				{BT.Reg,  BT.Reg, BT.Cup2, BT.Cup3, BT.Cup2, BT.Cup3, BT.Cup2,  BT.Reg, BT.Reg},
				{BT.Cup,  BT.Cup, BT.Cup, BT.HBe5, BT.HBe5, BT.HBe5, BT.Cup, BT.Cup, BT.Cup},
				{BT.Cup, BT.HBe3, BT.HBe3, BT.Reg, BT.Reg, BT.Reg, BT.HBe3, BT.HBe3, BT.Cup},
				{BT.Cup, BT.Reg, BT.Reg, BT.HBe3, BT.HBe3, BT.HBe3, BT.Reg, BT.Reg, BT.Cup},
				{BT.Reg, BT.Cag, BT.Cag, BT.Cag, BT.Reg, BT.Cag, BT.Cag, BT.Cag, BT.Reg},
				{BT.Reg, BT.Cag, BT.HBe2, BT.Cag, BT.Reg, BT.Cag, BT.HBe2, BT.Cag, BT.Reg},
				{BT.Reg, BT.Cag, BT.HBe2, BT.Cag, BT.Reg, BT.Cag, BT.HBe2, BT.Cag, BT.Reg}
			},
			
			PartVCondition = VictoryCondition,
			
			CandyMatrix = new CandyInfo[,]	{
				{Def, Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def, Def},
				{Swr, Swr, Def, Def, Def, Def, Def, Swr, Swr},
				{Def, Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Swr, Swr, Swr, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, FGr, Def, VOr, Swr, VGr, Def, FYe, Def},
				{Def, Def, Def, Def, Swr, Def, Def, Def, Def},
				{Def, Meg, Def, Def, Def, Def, Def, HBl, Def}
			}
		});
	}
}
