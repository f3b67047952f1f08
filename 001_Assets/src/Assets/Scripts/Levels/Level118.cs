/*
 * Configures a collect-honey-bears level in its constructor as one tall 8 by 27 LevelPart. It sets
 * moves and the 4-colour spawn set first, then a CollectHoneyBearsCondition of 14 and the star
 * scores. Brick and candy matrices are given row by row. Ten spawners are added, all reading the
 * SpawnSet already assigned. Two region lists are added, each with three entries, and the last
 * entry of each reuses the same VictoryCondition instance that PartVCondition holds. That reuse
 * only works because VictoryCondition is assigned before any of these lines read it.
 */
using UnityEngine;

public class Level118 : CollectHoneyBearsLS
{

	public Level118() : base()
	{
		//moves
		MaxMoves = 36;
		//Spawn Set
		SpawnSet = SpawnSet4Colors;
			
		//Victory Condition
		VictoryCondition = new CollectHoneyBearsCondition(14);

		//Score Settings
		DefineStarsScore(4000, 25000, 30000);
		
		//Part
		LevelPart levelPart = new LevelPart();
		// The brick and candy arrays both hold 27 rows of 8 entries, matching these values.
		levelPart.Width = 8;
		levelPart.Height = 27;
		levelPart.InitialPos = Vector3.zero;
		
		//1st - 4th Matrix
		levelPart.BrickMatrix = new BT [,] {
			{BT.Bhb, BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
			{BT.Bhb, BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
			{BT.Bhb, BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
			{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb, BT.Bhb},
			{BT.Reg, BT.Reg, BT.Reg, BT.Hon5, BT.Hon4, BT.Hon5, BT.Bhb, BT.Bhb},
			{BT.Reg, BT.Reg, BT.Hon5, BT.Hon4, BT.Hon3, BT.Hon4, BT.Bhb, BT.Bhb},
			{BT.Bhb, BT.Bhb, BT.Hon1, BT.Hon1, BT.Hon2, BT.Hon3, BT.Reg, BT.Reg},
		    {BT.Bhb, BT.Bhb, BT.Hon5, BT.Hon3, BT.Hon1, BT.HBe6, BT.HBe5, BT.Reg},
			{BT.Bhb, BT.Bhb, BT.Hon2, BT.Hon2, BT.Hon2, BT.HBe6, BT.HBe5, BT.Reg},
			{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb, BT.Bhb, BT.Bhb, BT.Bhb},
			{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb, BT.Bhb, BT.Bhb, BT.Bhb},
			{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb, BT.Bhb, BT.Bhb, BT.Bhb},
			{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb, BT.Bhb, BT.Bhb, BT.Bhb},
			{BT.Hon4, BT.Hon3, BT.Hon5, BT.Hon4, BT.Reg, BT.Bhb, BT.Bhb, BT.Bhb},
			{BT.Hon4, BT.HBe4, BT.HBe5, BT.Hon4, BT.Reg, BT.Reg, BT.Bhb, BT.Bhb},
			{BT.Hon4, BT.Hon3, BT.Hon5, BT.Hon4, BT.Reg, BT.Reg, BT.Reg, BT.Bhb},
			{BT.Hon4, BT.HBe4, BT.HBe5, BT.Hon4, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
			{BT.Hon4, BT.Hon3, BT.Hon3, BT.Hon4, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
			{BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb},
			{BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb},
			{BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb},
			{BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb},
			{BT.Bhb, BT.Hon3, BT.Reg, BT.HBe5, BT.HBe6, BT.Reg, BT.Hon3, BT.Bhb},
			{BT.Bhb, BT.HBe2, BT.Hon2, BT.Reg, BT.Reg, BT.Hon2, BT.HBe2, BT.Bhb},
			{BT.Bhb, BT.Bhb, BT.HBe2, BT.Hon3, BT.Hon3, BT.HBe2, BT.Bhb, BT.Bhb},
			{BT.Bhb, BT.Bhb, BT.Bhb, BT.HBe3, BT.HBe3, BT.Bhb, BT.Bhb, BT.Bhb},
			{BT.Bhb, BT.Bhb, BT.Bhb, BT.Bhb, BT.Bhb, BT.Bhb, BT.Bhb, BT.Bhb}
		};
		
		//Candy Matrix
		levelPart.CandyMatrix = new CandyInfo [,] {
			{Def, Def, Def, Def, Def, Def, Def, Def},
			{Def, Def, Def, Def, Def, Def, Def, Def},
			{Def, Def, Def, Def, Def, Def, Def, Def},
			{Def, Def, Def, Def, Def, Def, Def, Def},
			{Def, Def, Def, Def, Def, Def, Def, Def},
			{Def, Def, Def, Def, Def, Def, Def, Def},
		    {Def, Def, WBl, FYe, VOr, Def, Def, Def},
			{Def, Def, Def, Def, Def, Def, Def, Def},
			{Def, Def, WYe, VYe, FOr, Def, Def, Def},
			{Def, Def, Def, Def, Def, Def, Def, Def},
			{Def, Def, Def, Def, Def, Def, Def, Def},
			{Def, Def, Def, Def, Def, Def, Def, Def},
			{Def, Def, Def, Def, Def, Def, Def, Def},
			{FOr, VOr, WYe, HGr, Def, Def, Def, Def},
			{Def, Def, Def, VOr, Def, Def, Def, Def},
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
		};
		
		//PART V. Victory Condition For the Part
		levelPart.PartVCondition = VictoryCondition;

		// Spawners come in pairs, at (1, 24) and (2, 24), (7, 21) and (8, 21), and (1, 18) and (2,
		// 18). Each is handed SpawnSet as it stands here, so SpawnSet has to be set earlier in the
		// constructor, as it is.
		levelPart.Spawners.Add(new Spawner(new GamePosition(1, 24), SpawnSet));
		levelPart.Spawners.Add(new Spawner(new GamePosition(2, 24), SpawnSet));

		levelPart.Spawners.Add(new Spawner(new GamePosition(7, 21), SpawnSet));
		levelPart.Spawners.Add(new Spawner(new GamePosition(8, 21), SpawnSet));

		levelPart.Spawners.Add(new Spawner(new GamePosition(1, 18), SpawnSet));
		levelPart.Spawners.Add(new Spawner(new GamePosition(2, 18), SpawnSet));

		// These four spawners step one place along and one place up each time: (5, 14), (6, 13),
		// (7, 12), (8, 11).
		levelPart.Spawners.Add(new Spawner(new GamePosition(5, 14), SpawnSet));
		levelPart.Spawners.Add(new Spawner(new GamePosition(6, 13), SpawnSet));
		levelPart.Spawners.Add(new Spawner(new GamePosition(7, 12), SpawnSet));
		levelPart.Spawners.Add(new Spawner(new GamePosition(8, 11), SpawnSet));

        // The three regions start at y = 19, 10 and 1, nine apart, which equals the third argument
        // of the first two. Their conditions ask for 4, then 8, then the level-wide condition of
        // 14. The last region is given 2 as its third argument instead of 9.
        levelPart.LevelRegions.Add(new LevelRegion(new GamePosition(1, 19), new CollectHoneyBearsCondition(4), 9));
        levelPart.LevelRegions.Add(new LevelRegion(new GamePosition(1, 10), new CollectHoneyBearsCondition(8), 9));
		levelPart.LevelRegions.Add(new LevelRegion(new GamePosition(1, 1), VictoryCondition, 2));

        // ViewLevelRegions is filled separately from LevelRegions with its own condition objects,
        // so nothing here follows from the list above. The second view entry uses 4 where
        // LevelRegions uses 8, and the third uses 9 where LevelRegions uses 2. An edit to one list
        // has to be repeated in the other by hand if they are to agree.
        levelPart.ViewLevelRegions.Add(new LevelRegion(new GamePosition(1, 19), new CollectHoneyBearsCondition(4), 9));
        levelPart.ViewLevelRegions.Add(new LevelRegion(new GamePosition(1, 10), new CollectHoneyBearsCondition(4), 9));
        levelPart.ViewLevelRegions.Add(new LevelRegion(new GamePosition(1, 1), VictoryCondition, 9));

        // The part is added last, after its spawners and regions are filled.
        LevelParts.Add(levelPart);
	}
}
