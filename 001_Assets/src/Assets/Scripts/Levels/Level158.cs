/*
 * Sets up a 7-by-7 pop-the-bottles level needing a count of 6 in 36 moves, with a single bottle
 * spawner. The middle column (x 4 of 7) ties the data together. BrickMatrix runs BT.Hon1 to
 * BT.Hon4 down it from the fourth row, CandyMatrix places VGr, VYe and VRe in it, and the spawner
 * sits at x 4 facing Dir.U.
 */
using UnityEngine;
using DG.Tweening;

public class Level158 : PopTheBottlesLevelSettings {
	public Level158 () {
		SpawnSet = new CandyInfo[] { Red, Grn, Orn, Blu, Yel };
		MaxMoves = 36;
		VictoryCondition = new PopTheBottlesCondition (6);
		DefineStarsScore (100, 2500, 3500);


		LevelPart p = new LevelPart { Width = 7, Height = 7, InitialPos = Vector3.zero, BrickMatrix = new BT[,] {
				{ BT.Reg, BT.Reg,BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
				{ BT.Reg, BT.Reg,BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
				{ BT.Reg, BT.Reg,BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
				{ BT.Hon1, BT.Hon1,BT.Hon1, BT.Hon1, BT.Hon1, BT.Hon1, BT.Hon1 },
				{ BT.Bhb, BT.Hon1,BT.Hon2, BT.Hon2, BT.Hon2, BT.Hon1, BT.Bhb },
				{ BT.Bhb, BT.Bhb,BT.Hon2, BT.Hon3, BT.Hon2, BT.Bhb, BT.Bhb },
				{ BT.Bhb, BT.Bhb,BT.Bhb, BT.Hon4, BT.Bhb, BT.Bhb, BT.Bhb }
			},
			PartVCondition = VictoryCondition,
			CandyMatrix = new CandyInfo[,] { 
				{ Def, Def, Def, Def, Def, Def, Def },
				{ Def, Def, Def, Def, Def, Def, Def },
				{ Def, Def, Def, Def, Def, Def, Def },
				{ Swr, Swr,Swr, VGr, Swr, Swr, Swr },
				{ Def, Swr, Swr, VYe, Swr, Swr, Def },
				{ Def, Def, Swr, VRe, Swr, Def, Def },
				{ Def, Def, Def, Def, Def, Def, Def }
			}
		};
		// Uses p.Width, so it must come after the initializer that creates p.
		p.InitialSodaPositions = new InitialSodaPositions(p.Width,1,1,-1,1);

	

		p.Spawners.Add(new Spawner(new GamePosition(4,1), new CandyInfo[] { BYe, BOr, BRe, BGr, BBl }, SpawnerType.Bottles, Dir.U, 1, -1));
		this.LevelParts.Add (p);
	}
}
