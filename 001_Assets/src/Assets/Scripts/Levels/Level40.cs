/*
 * Configures a 9×9 collect-chocolate level with 30 moves. One LevelPart, whose lower rows mix Cho
 * and Cup-family bricks and which holds a single Meg candy, is built and added to LevelParts.
 */
using UnityEngine;

public class Level40 : CollectChocolateLevelSettings {

	public Level40() {
		MaxMoves = 30;
		DefineStarsScore(200, 4500, 6000);
		
		// Rows 5–9 mirror each other about column E: Cho fills the lower corners, and Cup, Cup2
		// and Cup3 bricks sit between them. Rows 1–4 are all Reg. The only non-Def candy is Meg at
		// E8, the cell left Reg between the two Cup3 bricks. PartVCondition reuses the
		// VictoryCondition that this constructor does not set.
		LevelPart p1 = new LevelPart {
			Width = 9,
			Height = 9,
			InitialPos = Vector3.zero,
			BrickMatrix = new [,] {  // first index - Y, second index - X 
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg}, 		// 1
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg}, 	// 2
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg}, 	// 3
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg}, 	// 4
				{BT.Cup2, BT.Cup, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Cup, BT.Cup2}, 	 // 5
				{BT.Cho, BT.Cup, BT.Cup2, BT.Reg, BT.Reg, BT.Reg, BT.Cup2, BT.Cup, BT.Cho}, 	 // 6
				{BT.Cho, BT.Cho, BT.Cup2, BT.Cup, BT.Cup2, BT.Cup2, BT.Cup2, BT.Cho, BT.Cho}, // 7
				{BT.Cho, BT.Cho, BT.Cho, BT.Cup3, BT.Reg, BT.Cup3, BT.Cho, BT.Cho, BT.Cho}, 	// 8
				{BT.Cho, BT.Cho, BT.Cho, BT.Cho, BT.Cup2, BT.Cho, BT.Cho, BT.Cho, BT.Cho} 		// 9
				//  A      B      C      D      E      F      G      H      I   				// -> X
			},
			PartVCondition = VictoryCondition,
			CandyMatrix = new CandyInfo[,] {  // first index - Y, second index - X 
				{Def, Def, Def, Def, Def, Def, Def, Def, Def}, 				// 1
				{Def, Def, Def, Def, Def, Def, Def, Def, Def}, 				// 2
				{Def, Def, Def, Def, Def, Def, Def, Def, Def}, 				// 3
				{Def, Def, Def, Def, Def, Def, Def, Def, Def}, 				// 4
				{Def, Def, Def, Def, Def, Def, Def, Def, Def}, 				// 5
				{Def, Def, Def, Def, Def, Def, Def, Def, Def}, 				// 6
				{Def, Def, Def, Def, Def, Def, Def, Def, Def}, 				// 7
				{Def, Def, Def, Def, Meg, Def, Def, Def, Def}, 				// 8
				{Def, Def, Def, Def, Def, Def, Def, Def, Def} 				// 9
				//  A    B    C    D    E    F    G    H    I  -> X
			},
		};
		
		LevelParts.Add (p1);
	}
}
