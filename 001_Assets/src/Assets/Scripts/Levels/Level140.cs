/*
 * Configures a CollectHoneyBearsLS level with a 44-move limit and a goal count of 11, on one tall
 * part that is 7 wide and 27 high. After the part is added, three LevelRegion entries are attached
 * to it, each with a position, a condition and the value 9. The same VictoryCondition object
 * serves as the part's PartVCondition and as the last region's condition, so all three fields
 * refer to one instance.
 */
using UnityEngine;


public class Level140 : CollectHoneyBearsLS
{
	public Level140()
	{
		// SpawnSet is never assigned in this constructor, so whatever value the base class holds
		// stays in effect.
		MaxMoves = 44;
		VictoryCondition = new CollectHoneyBearsCondition(11);
		DefineStarsScore(100, 5000, 7500);
		
		LevelParts.Add(new LevelPart {
			Width = 7,
			Height = 27,
			InitialPos = Vector3.zero,
			BrickMatrix = new BT[,]	{
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Hon1, BT.Reg, BT.Reg, BT.Hon3, BT.Reg, BT.Reg, BT.Hon1},
				{BT.Reg, BT.Hon1, BT.Reg, BT.Reg, BT.Reg, BT.Hon1, BT.Reg},
				{BT.Reg, BT.Reg, BT.Hon1, BT.Hon2, BT.Hon1, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Hon2, BT.Hon4, BT.Hon5, BT.Hon1, BT.Hon5, BT.Hon4, BT.Hon2},
				{BT.Hon2, BT.HBe2, BT.Hon6, BT.Reg, BT.Hon6, BT.HBe2, BT.Hon2},
				{BT.Hb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Hb},
				{BT.Hb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Hb},
				{BT.Hb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Hb},
				{BT.Hb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Hb},
				{BT.Hb, BT.Reg, BT.Hon1, BT.Reg, BT.Hon1, BT.Reg, BT.Hb},
				{BT.Hb, BT.Hon3, BT.Reg, BT.Reg, BT.Reg, BT.Hon3, BT.Hb},
				{BT.Hb, BT.HBe1, BT.Hon2, BT.Hon3, BT.Hon2, BT.HBe1, BT.Hb},
				{BT.Hb, BT.Reg, BT.Reg, BT.HBe2, BT.Reg, BT.Reg, BT.Hb},
				{BT.Hb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Hb},
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.Hon1, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Hon1, BT.HBe2, BT.Hon1, BT.Reg, BT.Reg},
				{BT.Reg, BT.Hon1, BT.Hon1, BT.Reg, BT.Reg, BT.Hon1, BT.Reg},
				{BT.Reg, BT.HBe1, BT.Hon1, BT.HBe2, BT.Hon1, BT.HBe1, BT.Reg},
				{BT.Reg, BT.Reg, BT.Hon1, BT.HBe2, BT.Hon1, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Hon1, BT.Reg, BT.Hon1, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Hon1, BT.HBe2, BT.Hon1, BT.Reg, BT.Reg}
			},
			PartVCondition = VictoryCondition,
			CandyMatrix = new CandyInfo[,]	{
				{Def, Def, Def, Def, Def, Def, Def},
				{Swr, Def, Def, Def, Def, Def, Swr},
				{FGr, Swr, Swr, Swr, Swr, Swr, FRe},
				{Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, HRe, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, WPu, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def},
				{Def, Swr, Swr, Def, Swr, Swr, Def},
				{Def, Swr, Swr, Def, Swr, Swr, Def},
				{Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def},
				{Swr, Def, Def, Def, Def, Def, Swr},
				{Swr, Swr, Def, Def, Def, Swr, Swr},
				{FOr, Def, Swr, Swr, Swr, Def, FOr},
				{Def, Def, Def, Def, Def, Def, Def},
				{Swr, Def, Def, FRe, Def, Def, Swr},
				{FGr, Def, Def, Def, Def, Def, FBl},
				{Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def}
			},
		});
		
		// The regions index LevelParts[0] and so must come after the Add. Their y values 19, 10
		// and 1 fall by 9, the last argument, and 3 × 9 = 27 matches Height. Their counts 2, 5 and
		// 11 rise in the order the regions are added.
		LevelParts[0].LevelRegions.Add(new LevelRegion(new GamePosition(1, 19), new CollectHoneyBearsCondition(2), 9));
		LevelParts[0].LevelRegions.Add(new LevelRegion(new GamePosition(1, 10), new CollectHoneyBearsCondition(5), 9));
		// Passes the VictoryCondition reference itself. Reassigning VictoryCondition later would
		// not update this region or PartVCondition, which keep the object held at this point.
		LevelParts[0].LevelRegions.Add(new LevelRegion(new GamePosition(1, 1) , VictoryCondition                 , 9));
	}
}
