/*
 * Sets up a 9-by-9 pull-bears level with a three-colour spawn set, 12 moves and a victory count of
 * 3, which equals the three Bea entries in the seventh row of CandyMatrix. The single LevelPart is
 * built from its initializer, then given its soda positions and two bottle spawners before it is
 * added to LevelParts.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

public class Level155 : PullBearsLevelSettings {
	public Level155 () {
		SpawnSet = SpawnSet3Colors;
		MaxMoves = 12;
		
		DefineStarsScore (300, 2000, 3500);

		VictoryCondition = new PullBearsCondition (3);

		// Columns 3 and 7 are the only entries other than BT.Bhb in the last two rows of
		// BrickMatrix (BT.Hb, then BT.Reg). They are also the x positions of the two spawners
		// added below.
		LevelPart p = new LevelPart { Width = 9, Height = 9, InitialPos = Vector3.zero, 
			
			BearTargetCells = new List<GamePosition> { new GamePosition(1,9), new GamePosition(2,9), new GamePosition(3,9), new GamePosition(4,9), new GamePosition(5,9), new GamePosition(6,9), new GamePosition(7,9), new GamePosition(8,9), new GamePosition(9,9) },
			BrickMatrix = new BT[,] {
				{ BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
				{ BT.Reg, BT.Hon1, BT.Reg, BT.Hon1, BT.Reg, BT.Hon1, BT.Reg, BT.Hon1, BT.Reg },
				{ BT.Hon2, BT.Cag, BT.Hon1, BT.Hon2, BT.Cag, BT.Hon2, BT.Hon1, BT.Cag, BT.Hon2 },
				{ BT.Reg, BT.Hon2, BT.Hon2, BT.Reg, BT.Hon2, BT.Reg, BT.Hon2, BT.Hon2, BT.Reg },
				{ BT.Reg, BT.Reg, BT.Hon2, BT.Hon2, BT.Hon2, BT.Hon2, BT.Hon2, BT.Reg, BT.Reg },
				{ BT.Hon2, BT.Hon2, BT.Hon3, BT.Reg, BT.Reg, BT.Reg, BT.Hon3, BT.Hon2, BT.Hon2 },
				{ BT.Reg, BT.Cag, BT.Hon4, BT.Hon2, BT.Cag, BT.Hon2, BT.Hon4, BT.Cag, BT.Reg },
				{ BT.Bhb, BT.Bhb,  BT.Hb, BT.Bhb, BT.Bhb, BT.Bhb, BT.Hb, BT.Bhb, BT.Bhb },
				{ BT.Bhb, BT.Bhb, BT.Reg, BT.Bhb, BT.Bhb, BT.Bhb, BT.Reg, BT.Bhb, BT.Bhb }
			},
			PartVCondition = new PullBearsCondition(3),
			CandyMatrix = new CandyInfo[,] { 
				{ Swr, Swr, Def, Def, Def, Def, Def, Swr, Swr },
				{ Def, Def, Def, Swr, Swr, Swr, Def, Swr, Swr },
				{ Swr, Def, Def, Def, Def, Def, Def, Swr, Swr },
				{ Swr, Def, Def, Swr, Def, Swr, Def, Def, Swr },
				{ Def, Swr, Swr, Swr, Swr,Swr, Swr, Swr, Def },
				{ Swr, Swr, Swr, Swr, Def,Swr, Swr, Swr, Swr },
				{ Def, Bea, Swr, Swr, Bea, Swr, Swr, Bea, Def },
				{ Def, Def, Def, Def, Def, Def, Def, Def, Def },
				{ Def, Def, Def, Def, Def, Def, Def, Def, Def }
			}
		};
		p.InitialSodaPositions = new InitialSodaPositions(p.Width,2,1,-1,1);
		// This spawner draws from LevelSettings.SpawnSet5Colors while the level itself spawns from
		// SpawnSet3Colors. The next spawner instead lists its six entries explicitly.
		p.Spawners.Add(new Spawner(new GamePosition(7,1), LevelSettings.SpawnSet5Colors, SpawnerType.Bottles, Dir.U, 1, -1));
		p.Spawners.Add(new Spawner(new GamePosition(3,1), new CandyInfo[] { LevelSettings.Grn, LevelSettings.Orn, LevelSettings.BGr, LevelSettings.BOr,LevelSettings.BRe,LevelSettings.BYe }, SpawnerType.Bottles, Dir.U, 1, -1));
		this.LevelParts.Add (p);
	}
}
