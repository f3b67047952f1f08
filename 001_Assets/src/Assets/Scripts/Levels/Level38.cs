/*
 * Sets up one 9×9 board with a 24-move limit. The constructor fills in the move and score
 * settings, describes every cell through a brick matrix and a candy matrix, and appends the
 * resulting LevelPart to LevelParts.
 */
using UnityEngine;

public class Level38 : CollectChocolateLevelSettings {

	public Level38() {
		MaxMoves = 24;
		DefineStarsScore(100, 4000, 6000);
		
		// Columns B, D, F and H carry the layout: Bhb in rows 1–2, Fro in row 3 and CCh in rows
		// 5–8. Every other brick is Reg and every candy cell is Def. PartVCondition takes whatever
		// VictoryCondition already holds, because this constructor never assigns it.
		LevelPart p1 = new LevelPart {
			Width = 9,
			Height = 9,
			InitialPos = Vector3.zero,
			BrickMatrix = new [,] {  // first index - Y, second index - X 
				{BT.Reg, BT.Bhb, BT.Reg, BT.Bhb, BT.Reg, BT.Bhb, BT.Reg, BT.Bhb, BT.Reg}, 	// 1
				{BT.Reg, BT.Bhb, BT.Reg, BT.Bhb, BT.Reg, BT.Bhb, BT.Reg, BT.Bhb, BT.Reg}, 	// 2
				{BT.Reg, BT.Fro, BT.Reg, BT.Fro, BT.Reg, BT.Fro, BT.Reg, BT.Fro, BT.Reg}, 	// 3
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg}, 	// 4
				{BT.Reg, BT.CCh, BT.Reg, BT.CCh, BT.Reg, BT.CCh, BT.Reg, BT.CCh, BT.Reg}, 	// 5
				{BT.Reg, BT.CCh, BT.Reg, BT.CCh, BT.Reg, BT.CCh, BT.Reg, BT.CCh, BT.Reg}, 	// 6
				{BT.Reg, BT.CCh, BT.Reg, BT.CCh, BT.Reg, BT.CCh, BT.Reg, BT.CCh, BT.Reg}, 	// 7
				{BT.Reg, BT.CCh, BT.Reg, BT.CCh, BT.Reg, BT.CCh, BT.Reg, BT.CCh, BT.Reg}, 	// 8
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg} 	// 9
				//  A      B      C      D      E      F      G      H      I   				// -> X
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
