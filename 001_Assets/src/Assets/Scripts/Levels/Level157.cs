/*
 * Sets up a 9-by-9 pop-the-bottles level needing a count of 9 in 18 moves, with score values 20,
 * 200 and 1000. Only SpawnRestrictions receives the JellyBottle entry here, and
 * SodaSpawnRestrictions is left untouched.
 */
using System;
using UnityEngine;
using DG.Tweening;

public class Level157 : PopTheBottlesLevelSettings {
	public Level157 () {
		SpawnSet = new CandyInfo[] { Red, Grn, Orn, Blu, Yel };
		MaxMoves = 18;
		VictoryCondition = new PopTheBottlesCondition (9);
		DefineStarsScore (20, 200, 1000);


		// Columns 4 to 6 of BrickMatrix hold BT.Hon4 in rows 2 to 4 and BT.Bhb from row 5 down.
		// The three spawners below use exactly those columns at y 9, pointing Dir.D.
		LevelPart p = new LevelPart { Width = 9, Height = 9, InitialPos = Vector3.zero, BrickMatrix = new BT[,] {
				{ BT.Reg, BT.Reg, BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Bhb, BT.Reg, BT.Reg },
				{ BT.Reg, BT.Reg, BT.Hon2, BT.Hon4, BT.Hon4, BT.Hon4, BT.Hon2, BT.Reg, BT.Reg },
				{ BT.Reg, BT.Reg, BT.Hon2, BT.Hon4, BT.Hon4, BT.Hon4, BT.Hon2, BT.Reg, BT.Reg },
				{ BT.Reg, BT.Reg, BT.Hon1, BT.Hon4, BT.Hon4, BT.Hon4, BT.Hon1, BT.Reg, BT.Reg },
				{ BT.Reg, BT.Reg, BT.Hon1, BT.Bhb, BT.Bhb, BT.Bhb, BT.Hon1, BT.Reg, BT.Reg },
				{ BT.Reg, BT.Reg, BT.Hon1, BT.Bhb, BT.Bhb, BT.Bhb, BT.Hon1, BT.Reg, BT.Reg },
				{ BT.Reg, BT.Reg, BT.Hon1, BT.Bhb, BT.Bhb, BT.Bhb, BT.Hon1, BT.Reg, BT.Reg },
				{ BT.Reg, BT.Reg, BT.Hon1, BT.Bhb, BT.Bhb, BT.Bhb, BT.Hon1, BT.Reg, BT.Reg },
				{ BT.Reg, BT.Reg, BT.Hon1, BT.Bhb, BT.Bhb, BT.Bhb, BT.Hon1, BT.Reg, BT.Reg }
			},
			PartVCondition = VictoryCondition,
			CandyMatrix = new CandyInfo[,] { 
				{ Def, Def, Def, Def, Def, Def, Def, Def, Def },
				{ Def, Def, Swr, Swr, Swr, Swr, Swr, Def, Def },
				{ Def, Def, Swr, Swr, Swr, Swr, Swr, Def, Def },
				{ Def, Def, Swr, Swr, Swr, Swr, Swr, Def, Def },
				{ Def, Def, Swr, Def, Def, Def, Swr, Def, Def },
				{ Def, Def, Swr, Def, Def, Def, Swr, Def, Def },
				{ Def, Def, Def, Def, Def, Def, Def, Def, Def },
				{ Def, Def, Def, Def, Def, Def, Def, Def, Def },
				{ Def, Def, Def, Def, Def, Def, Def, Def, Def }
			}
		};
		// Reads p.Width, so it has to follow the initializer that creates p.
		p.InitialSodaPositions = new InitialSodaPositions(p.Width,0,1,-1,1);

		p.SpawnRestrictions.Add(new CandyInfo( ElementType.JellyBottle, CandyColor.Random), 2);

		// Three spawners share the same five-entry bottle list and differ only in x, covering
		// columns 4, 5 and 6.
		p.Spawners.Add(new Spawner(new GamePosition(4,9), new CandyInfo[] { BRe, BGr, BOr, BBl, BYe }, SpawnerType.Bottles, Dir.D, 1, -1));
		p.Spawners.Add(new Spawner(new GamePosition(5,9), new CandyInfo[] { BRe, BGr, BOr, BBl, BYe }, SpawnerType.Bottles, Dir.D, 1, -1));
		p.Spawners.Add(new Spawner(new GamePosition(6,9), new CandyInfo[] { BRe, BGr, BOr, BBl, BYe }, SpawnerType.Bottles, Dir.D, 1, -1));

		this.LevelParts.Add (p);
	}
}
