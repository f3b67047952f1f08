/*
 * Configures a bottle-popping level on one 9 by 9 part with seven spawn colours, 34 moves and a
 * PopTheBottlesCondition built with 7, which the part shares through PartVCondition. After the
 * part's matrices, the constructor adds soda start positions, two JellyBottle spawn restrictions
 * and three bottle spawners. All of these go onto the part object, so they must follow its
 * creation.
 */
using UnityEngine;

public class Level171 : PopTheBottlesLevelSettings
{
	public Level171()
	{
		SpawnSet = new CandyInfo[] { Red, Grn, Orn, Blu, Yel, DBl, Pur };
		MaxMoves = 34;
		// This is assigned before levelPart is created so that PartVCondition picks up this same
		// condition.
		VictoryCondition = new PopTheBottlesCondition(7);
		DefineStarsScore(100, 1500, 2500);

		var levelPart = new LevelPart()
		{
			Width = 9,
			Height = 9,
			InitialPos = Vector3.zero,
			BrickMatrix = new BT[,]
			{
				// 0   1    2     3     4     5     6     7     8         
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg,  BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Hon2, BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Hon2, BT.Reg},
				{BT.Reg, BT.Reg,  BT.Hon2, BT.Reg,  BT.Reg,  BT.Reg,  BT.Hon2, BT.Reg,  BT.Reg},
				{BT.Reg, BT.Reg,  BT.Reg,  BT.Hon2, BT.Hon2, BT.Hon2, BT.Reg,  BT.Reg,  BT.Reg},
				{BT.Reg, BT.Hon1, BT.Hon1, BT.Reg,  BT.Reg,  BT.Reg,  BT.Hon1, BT.Hon1, BT.Reg},
				{BT.Bhb, BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Bhb},
				{BT.Bhb, BT.Reg,  BT.Reg,  BT.Cag,  BT.Cag,  BT.Cag,  BT.Reg,  BT.Reg,  BT.Bhb},
				{BT.Bhb, BT.Bhb,  BT.Bhb,  BT.Bhb,  BT.Bhb,  BT.Bhb,  BT.Bhb,  BT.Bhb,  BT.Bhb},
				{BT.Bhb, BT.Bhb,  BT.Bhb,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Bhb,  BT.Bhb,  BT.Bhb}
			},
			PartVCondition = VictoryCondition,
			CandyMatrix = new CandyInfo[,]
			{
				{Def, Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Swr, Def, Def, Def, Def, Def, Swr, Def},
				{Def, Def, Swr, Def, Def, Def, Swr, Def, Def},
				{Def, Def, Def, FBl, Swr, FRe, Def, Def, Def},
				{Def, Swr, Swr, Def, Swr, Def, Swr, Swr, Def},
				{Def, Def, Def, Def, Swr, Def, Def, Def, Def},
				{Def, Def, Def, FGr, FYe, FBl, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Emp, Emp, Emp, Def, Def, Def}
			}
		};
		// This reads levelPart.Width (9), so it has to follow the initializer that sets it.
		levelPart.InitialSodaPositions = new InitialSodaPositions(levelPart.Width, 2, 1, -1, 1);

		//Restrictions
		levelPart.SpawnRestrictions.Add(new CandyInfo(ElementType.JellyBottle, CandyColor.Random), 3);
		levelPart.SodaSpawnRestrictions.Add(new CandyInfo(ElementType.JellyBottle, CandyColor.Random), 3);

		//Spawners

		levelPart.Spawners.Add(new Spawner(new GamePosition(4, 1), new CandyInfo[] {BGr,BPu,BBl,BYe,BDB}, SpawnerType.Bottles, Dir.D, 1, -1, null));
		// This spawner and the ones around it sit at x 4, 5 and 6 with y 1 and share the same five
		// bottle colours. Their directions alternate D, U, D. Counting x from 1, they cover
		// columns 3 to 5, where row 6 holds the Cag cells and row 8 starts Emp.
		levelPart.Spawners.Add(new Spawner(new GamePosition(5, 1), new CandyInfo[] {BGr,BPu,BBl,BYe,BDB}, SpawnerType.Bottles, Dir.U, 1, -1, null));
		levelPart.Spawners.Add(new Spawner(new GamePosition(6, 1), new CandyInfo[] {BGr,BPu,BBl,BYe,BDB}, SpawnerType.Bottles, Dir.D, 1, -1, null));
		

		LevelParts.Add(levelPart);
	}
}
