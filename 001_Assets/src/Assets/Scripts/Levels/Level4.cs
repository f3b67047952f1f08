/*
 * Defines a 9×9 find-bears level. Four FrozenBear entries are collected first and wrapped into a
 * FindBearsCondition. That condition is shared with the single LevelPart, whose brick matrix lays
 * a band of Fro cells down the middle of the board.
 */
using System.Collections.Generic;
using UnityEngine;

public class Level4 : FindBearsLevelSettings {
	
	public Level4 () {
		// Each bear pairs a GamePosition with a HiddenObjectSize, and the four sizes range from
		// S1x2 up to S6x3.
		List<FrozenBear> frozenBears = new List<FrozenBear> ();
		frozenBears.Add (new FrozenBear(new GamePosition(5,1),HiddenObjectSize.S1x2));
		frozenBears.Add (new FrozenBear(new GamePosition(6,1),HiddenObjectSize.S1x2));
		frozenBears.Add (new FrozenBear(new GamePosition(4,4),HiddenObjectSize.S4x2));
		frozenBears.Add (new FrozenBear(new GamePosition(3,6),HiddenObjectSize.S6x3));
		
		DefineStarsScore (400, 6500, 7500);
		MaxMoves = 23;
		
		// Must run before the LevelPart initializer, since PartVCondition below copies the
		// VictoryCondition reference at that moment. Moving this line after the part is built
		// would leave the part with the earlier value.
		VictoryCondition = new FindBearsCondition (frozenBears);
		
		// Bhb sits only on edge cells A1, H1, I1, I2, A8, A9, B9 and I9, and every candy cell is
		// Def.
		LevelPart p1 = new LevelPart {
			Width = 9,
			Height = 9,
			InitialPos = Vector3.zero,
			BrickMatrix = new [,] {  // first index - Y, second index - X 
				{BT.Bhb, BT.Reg, BT.Fro, BT.Fro, BT.Fro, BT.Reg, BT.Reg, BT.Bhb, BT.Bhb}, // 1
				{BT.Reg, BT.Reg, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Reg, BT.Reg, BT.Bhb}, // 2
				{BT.Reg, BT.Reg, BT.Reg, BT.Fro, BT.Fro, BT.Fro, BT.Reg, BT.Reg, BT.Reg}, 	// 3
				{BT.Reg, BT.Reg, BT.Reg, BT.Fro, BT.Fro, BT.Fro, BT.Reg, BT.Reg, BT.Reg}, // 4
				{BT.Reg, BT.Reg, BT.Reg, BT.Fro, BT.Fro, BT.Fro, BT.Reg, BT.Reg, BT.Reg}, // 5
				{BT.Reg, BT.Reg, BT.Reg, BT.Fro, BT.Fro, BT.Fro, BT.Reg, BT.Reg, BT.Reg}, // 6
				{BT.Reg, BT.Reg, BT.Reg, BT.Fro, BT.Fro, BT.Fro, BT.Reg, BT.Reg, BT.Reg}, // 7
				{BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Fro, BT.Fro, BT.Fro, BT.Reg, BT.Reg}, // 8
				{BT.Bhb, BT.Bhb, BT.Reg, BT.Reg, BT.Fro, BT.Fro, BT.Fro, BT.Reg, BT.Bhb} 	// 9
				//  A      B      C      D      E      F      G      H      I   			// -> X
			},
			PartVCondition = VictoryCondition,
			CandyMatrix = new CandyInfo[,] {  // first index - Y, second index - X 
				{Def, Def, Def, Def, Def, Def, Def, Def, Def}, // 1
				{Def, Def, Def, Def, Def, Def, Def, Def, Def}, // 2
				{Def, Def, Def, Def, Def, Def, Def, Def, Def}, // 3
				{Def, Def, Def, Def, Def, Def, Def, Def, Def}, // 4
				{Def, Def, Def, Def, Def, Def, Def, Def, Def}, // 5
				{Def, Def, Def, Def, Def, Def, Def, Def, Def}, // 6
				{Def, Def, Def, Def, Def, Def, Def, Def, Def}, // 7
				{Def, Def, Def, Def, Def, Def, Def, Def, Def}, // 8
				{Def, Def, Def, Def, Def, Def, Def, Def, Def} // 9
				//  A    B    C    D    E    F    G    H    I  -> X
			},
		};

		LevelParts.Add(p1);
	}
}
