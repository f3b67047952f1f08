/*
 * Configures a 9×9 collect-chocolate level with four spawn colours and only 12 moves. Its single
 * LevelPart has Cho bricks filling rows 5–9, two rows of Cup-family bricks above them, and preset
 * candies along the top.
 */
using UnityEngine;

public class Level43 : CollectChocolateLevelSettings {
	
	public Level43() {
		SpawnSet = SpawnSet4Colors;
		DefineStarsScore(100, 15000, 20000);
		MaxMoves = 12;
		
		// Row 3 is symmetric about column E, going Cup, Cup5, Cup4, Cup3 inward from each edge
		// with a plain Cup at E3, and row 4 is all Cup. In the candy matrix, row 1 is fully
		// preset, row 2 only at A2 and I2, and every other cell is Def. PartVCondition reuses the
		// VictoryCondition that this constructor does not assign.
		LevelPart p1 = new LevelPart {
			Width = 9,
			Height = 9,
			InitialPos = Vector3.zero,
			BrickMatrix = new [,] {  // first index - Y, second index - X 
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg}, 	// 1
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg}, 	// 2
				{BT.Cup, BT.Cup5, BT.Cup4, BT.Cup3, BT.Cup, BT.Cup3, BT.Cup4, BT.Cup5, BT.Cup}, 	// 3
				{BT.Cup, BT.Cup, BT.Cup, BT.Cup, BT.Cup, BT.Cup, BT.Cup, BT.Cup, BT.Cup}, 	// 4
				{BT.Cho, BT.Cho, BT.Cho, BT.Cho, BT.Cho, BT.Cho, BT.Cho, BT.Cho, BT.Cho}, 	// 5
				{BT.Cho, BT.Cho, BT.Cho, BT.Cho, BT.Cho, BT.Cho, BT.Cho, BT.Cho, BT.Cho}, 	// 6
				{BT.Cho, BT.Cho, BT.Cho, BT.Cho, BT.Cho, BT.Cho, BT.Cho, BT.Cho, BT.Cho}, 	// 7
				{BT.Cho, BT.Cho, BT.Cho, BT.Cho, BT.Cho, BT.Cho, BT.Cho, BT.Cho, BT.Cho}, 		// 8
				{BT.Cho, BT.Cho, BT.Cho, BT.Cho, BT.Cho, BT.Cho, BT.Cho, BT.Cho, BT.Cho} 		// 9
				//  A      B      C      D      E      F      G      H      I   				// -> X
			},
			PartVCondition = VictoryCondition,
			CandyMatrix = new CandyInfo[,] {  // first index - Y, second index - X 
				{Yel, Yel, Blu, Blu, Orn, Blu, Yel, Yel, Blu}, 				// 1
				{Yel, Def, Def, Def, Def, Def, Def, Def, Yel}, 				// 2
				{Def, Def, Def, Def, Def, Def, Def, Def, Def}, 				// 3
				{Def, Def, Def, Def, Def, Def, Def, Def, Def}, 				// 4
				{Def, Def, Def, Def, Def, Def, Def, Def, Def}, 				// 5
				{Def, Def, Def, Def, Def, Def, Def, Def, Def}, 				// 6
				{Def, Def, Def, Def, Def, Def, Def, Def, Def}, 				// 7
				{Def, Def, Def, Def, Def, Def, Def, Def, Def}, 				// 8
				{Def, Def, Def, Def, Def, Def, Def, Def, Def} 				// 9
				//  A    B    C    D    E    F    G    H    I  -> X
			},
		};
		
		LevelParts.Add(p1);
	}
}
