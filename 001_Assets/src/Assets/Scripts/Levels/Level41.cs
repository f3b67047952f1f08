/*
 * Builds a 9×9 find-bears level with four spawn colours, six frozen bears and 26 moves. A
 * direction matrix gives each cell a direction. The brick matrix fills column E with Bhb and
 * places CFr2 blocks in the corners and at D4–D6 and F4–F6. Five spawners are added after the
 * part's initializer, before the part joins LevelParts.
 */
using System.Collections.Generic;
using UnityEngine;

public class Level41 : FindBearsLevelSettings {

	public Level41() {
		// Assigned first because the Spawner calls further down receive SpawnSet when they are
		// constructed. Setting it after them would hand them the inherited value instead.
		SpawnSet = SpawnSet4Colors;
		DefineStarsScore(100, 6000, 8000);
		
		// Four bears use coordinates made only of 1, 8 and 9, and two sit at (4,4) and (6,4). All
		// six are S2x1 or S1x2.
		List<FrozenBear> frozenBears = new List<FrozenBear> ();
		frozenBears.Add (new FrozenBear(new GamePosition(1,9),HiddenObjectSize.S2x1));
		frozenBears.Add (new FrozenBear(new GamePosition(1,1),HiddenObjectSize.S2x1));
		frozenBears.Add (new FrozenBear(new GamePosition(9,1),HiddenObjectSize.S1x2));
		frozenBears.Add (new FrozenBear(new GamePosition(8,9),HiddenObjectSize.S2x1));
		frozenBears.Add (new FrozenBear(new GamePosition(4,4),HiddenObjectSize.S1x2));
		frozenBears.Add (new FrozenBear(new GamePosition(6,4),HiddenObjectSize.S1x2));
		
		MaxMoves = 26;
		// Set before the LevelPart is built so that PartVCondition below receives this
		// FindBearsCondition.
		VictoryCondition = new FindBearsCondition (frozenBears);
		
		// Column E is Dir.None in every row but 8, where it is Dir.L; its bricks are likewise Bhb
		// in every row but 8, where they are Reg. Cells C3, G3, C7 and G7 also pair Dir.None with
		// Bhb. Fixed colours fill D4–F6 and FYe sits at E9.
		LevelPart p1 = new LevelPart {
			Width = 9,
			Height = 9,
			InitialPos = Vector3.zero,
			DirectionMatrix = new [,] {  // first index - Y, second index - X 
				{Dir.R, Dir.R, Dir.R, Dir.R, Dir.None, Dir.R, Dir.R, Dir.R, Dir.D}, 			// 1
				{Dir.U, Dir.R, Dir.R, Dir.R, Dir.None, Dir.D, Dir.R, Dir.R, Dir.D}, 			// 2
				{Dir.U, Dir.U, Dir.None, Dir.R, Dir.None, Dir.R, Dir.None, Dir.D, Dir.D}, 	// 3
				{Dir.U, Dir.U, Dir.U, Dir.R, Dir.None, Dir.R, Dir.D, Dir.D, Dir.L}, 			// 4
				{Dir.U, Dir.U, Dir.U, Dir.U, Dir.None, Dir.D, Dir.D, Dir.D, Dir.D}, 			// 5
				{Dir.U, Dir.U, Dir.U, Dir.U, Dir.None, Dir.L, Dir.D, Dir.D, Dir.D}, 			// 6
				{Dir.U, Dir.U, Dir.None, Dir.L, Dir.None, Dir.D, Dir.None, Dir.D, Dir. D}, 	// 7
				{Dir.L, Dir.U, Dir.L, Dir.L, Dir.L, Dir.L, Dir.L, Dir.L, Dir.D}, 			// 8
				{Dir.U, Dir.L, Dir.L, Dir.U, Dir.None, Dir.U, Dir.L, Dir.D, Dir.D} 			// 9
				//  A      B      C      D      E      F      G      H      I   					// -> X
			},
			BrickMatrix = new [,] {  // first index - Y, second index - X 
				{BT.CFr2, BT.CFr2, BT.Reg, BT.Reg, BT.Bhb, BT.Reg, BT.Reg, BT.CFr2, BT.CFr2}, 	// 1
				{BT.CFr2, BT.CFr2, BT.Reg, BT.Reg, BT.Bhb, BT.Reg, BT.Reg, BT.CFr2, BT.CFr2}, 	// 2
				{BT.Reg, BT.Reg, BT.Bhb, BT.Reg, BT.Bhb, BT.Reg, BT.Bhb, BT.Reg, BT.Reg}, 	// 3
				{BT.Reg, BT.Reg, BT.Reg, BT.CFr2, BT.Bhb, BT.CFr2, BT.Reg, BT.Reg, BT.Reg}, // 4
				{BT.Reg, BT.Reg, BT.Reg, BT.CFr2, BT.Bhb, BT.CFr2, BT.Reg, BT.Reg, BT.Reg}, // 5
				{BT.Reg, BT.Reg, BT.Reg, BT.CFr2, BT.Bhb, BT.CFr2, BT.Reg, BT.Reg, BT.Reg}, // 6
				{BT.Reg, BT.Reg, BT.Bhb, BT.Reg, BT.Bhb, BT.Reg, BT.Bhb, BT.Reg, BT.Reg}, // 7
				{BT.CFr2, BT.CFr2, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.CFr2, BT.CFr2}, // 8
				{BT.CFr2, BT.CFr2, BT.Reg, BT.Reg, BT.Bhb, BT.Reg, BT.Reg, BT.CFr2, BT.CFr2} 	// 9
				//  A      B      C      D      E      F      G      H      I   				// -> X
			},
			
			PartVCondition = VictoryCondition,
			CandyMatrix = new CandyInfo[,] {  // first index - Y, second index - X 
				{Def, Def, Def, Def, Def, Def, Def, Def, Def}, 				// 1
				{Def, Def, Def, Def, Def, Def, Def, Def, Def}, 				// 2
				{Def, Def, Def, Def, Def, Def, Def, Def, Def}, 				// 3
				{Def, Def, Def, Grn, Blu, Orn, Def, Def, Def}, 				// 4
				{Def, Def, Def, Yel, Orn, Yel, Def, Def, Def}, 				// 5
				{Def, Def, Def, Orn, Blu, Grn, Def, Def, Def}, 				// 6
				{Def, Def, Def, Def, Def, Def, Def, Def, Def}, 				// 7
				{Def, Def, Def, Def, Def, Def, Def, Def, Def}, 				// 8
				{Def, Def, Def, Def, FYe, Def, Def, Def, Def} 				// 9
				//  A    B    C    D    E    F    G    H    I  -> X
			},
		};
		
		// The five spawners share SpawnSet and use SpawnerType.None and Dir.None. Three have
		// second coordinate 6; the other two are (6, 8) and (6, 9).
		p1.Spawners.Add(new Spawner(new GamePosition(4, 6), SpawnSet, SpawnerType.None, Dir.None));
		p1.Spawners.Add(new Spawner(new GamePosition(5, 6), SpawnSet, SpawnerType.None, Dir.None));
		p1.Spawners.Add(new Spawner(new GamePosition(6, 6), SpawnSet, SpawnerType.None, Dir.None));
		p1.Spawners.Add(new Spawner(new GamePosition(6, 8), SpawnSet, SpawnerType.None, Dir.None));
		p1.Spawners.Add(new Spawner(new GamePosition(6, 9), SpawnSet, SpawnerType.None, Dir.None));
		
		LevelParts.Add (p1);
	}
}
