/*
 * Sets up a 9-by-9 pop-the-bottles level needing a count of 10, with 32 moves and an inline
 * five-entry spawn set. Its one LevelPart reuses the level's VictoryCondition. It adds a
 * random-colour JellyBottle entry with the value 2 to both SpawnRestrictions and
 * SodaSpawnRestrictions, and gets four bottle spawners, one per corner. The pair on row 1 faces
 * Dir.U and the pair on row 9 faces Dir.D.
 */
using System;
using UnityEngine;
using DG.Tweening;

public class Level156 : PopTheBottlesLevelSettings {
	public Level156 () {
		SpawnSet = new CandyInfo[] { Red, Grn, Orn, Blu, Yel };
		MaxMoves = 32;
		// Assigned before the LevelPart is built, because the initializer below reads this
		// property into PartVCondition. Moving this line lower would give PartVCondition whatever
		// VictoryCondition held before.
		VictoryCondition = new PopTheBottlesCondition (10);
		DefineStarsScore (100, 1000, 1500);


		// The four corner cells of BrickMatrix hold BT.Hon4 and the rest of the first and last
		// columns hold BT.Hon3, so the corner spawners sit on those two edge columns.
		LevelPart p = new LevelPart { Width = 9, Height = 9, InitialPos = Vector3.zero, BrickMatrix = new BT[,] {
				{ BT.Hon4, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Hon4 },
				{ BT.Hon3, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Hon3 },
				{ BT.Hon3, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Hon3 },
				{ BT.Hon3, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Hon3 },
				{ BT.Hon3, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Hon3 },
				{ BT.Hon3, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Hon3 },
				{ BT.Hon3, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Hon3 },
				{ BT.Hon3, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Hon3 },
				{ BT.Hon4, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Hon4 }
			},
			PartVCondition = VictoryCondition,
			CandyMatrix = new CandyInfo[,] { 
				{ Def, Def, Def, Def, Def, Def, Def, Def, Def },
				{ Swr, Swr, Swr, Def, Def, Def, Swr, Swr, Swr },
				{ Swr, Swr, Swr, Def, Def, Def, Swr, Swr, Swr },
				{ Swr, Swr, Swr, Swr, Def, Swr, Swr, Swr, Swr },
				{ Swr, Swr, Swr, Swr, Def, Swr, Swr, Swr, Swr },
				{ Swr, Swr, Swr, Swr, Def, Swr, Swr, Swr, Swr },
				{ Swr, Def, Def, Def, Def, Def, Def, Def, Swr },
				{ Swr, Def, Def, Def, Def, Def, Def, Def, Swr },
				{ Def, Def, Def, Def, Def, Def, Def, Def, Def }
			}
		};
		p.InitialSodaPositions = new InitialSodaPositions(p.Width,0,1,-1,1);
	

		p.SpawnRestrictions.Add(new CandyInfo( ElementType.JellyBottle, CandyColor.Random), 2);
		p.SodaSpawnRestrictions.Add(new CandyInfo( ElementType.JellyBottle, CandyColor.Random), 2);

		// All four spawners share the same six-entry list and differ only in position and
		// direction.
		p.Spawners.Add(new Spawner(new GamePosition(1,1), new CandyInfo[] { Grn, Orn, BGr, BOr,BRe,BYe }, SpawnerType.Bottles, Dir.U, 1, -1));
		p.Spawners.Add(new Spawner(new GamePosition(9,1), new CandyInfo[] { Grn, Orn, BGr, BOr,BRe,BYe }, SpawnerType.Bottles, Dir.U, 1, -1));

		p.Spawners.Add(new Spawner(new GamePosition(1,9), new CandyInfo[] { Grn, Orn, BGr, BOr,BRe,BYe }, SpawnerType.Bottles, Dir.D, 1, -1));
		p.Spawners.Add(new Spawner(new GamePosition(9,9), new CandyInfo[] { Grn, Orn, BGr, BOr,BRe,BYe }, SpawnerType.Bottles, Dir.D, 1, -1));
		this.LevelParts.Add (p);
	}
}
