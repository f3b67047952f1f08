/*
 * Sets up a 9×9 pop-the-bottles level with a five-colour spawn set and 23 moves. It builds one
 * LevelPart from brick and candy matrices and places initial soda after the initializer.
 */
using UnityEngine;

public class Level42 : PopTheBottlesLevelSettings {

	public Level42() {
		SpawnSet = new [] {Yel, Orn, Red, Grn, Blu};
		
		MaxMoves = 23;
		DefineStarsScore (100, 1500, 2000);
		
		// Rows 1–3, columns D–F of the candy matrix hold nine B-prefixed entries, the same count
		// passed here, and the Cag bricks cover exactly those cells.
		VictoryCondition = new PopTheBottlesCondition (9);
		
		LevelPart p1 = new LevelPart {
			Width = 9,
			Height = 9,
			InitialPos = Vector3.zero,
			BrickMatrix = new [,] {  // first index - Y, second index - X 
				{BT.Reg, BT.Bhb, BT.NoS, BT.Cag, BT.Cag, BT.Cag, BT.NoS, BT.Bhb, BT.Reg}, 	// 1
				{BT.Reg, BT.Bhb, BT.NoS, BT.Cag, BT.Cag, BT.Cag, BT.NoS, BT.Bhb, BT.Reg}, 	// 2
				{BT.Reg, BT.Bhb, BT.NoS, BT.Cag, BT.Cag, BT.Cag, BT.NoS, BT.Bhb, BT.Reg}, 	// 3
				{BT.Reg, BT.Bhb, BT.NoS, BT.NoS, BT.NoS, BT.NoS, BT.NoS, BT.Bhb, BT.Reg}, 	// 4
				{BT.Reg, BT.Bhb, BT.NoS, BT.NoS, BT.NoS, BT.NoS, BT.NoS, BT.Bhb, BT.Reg}, 	// 5
				{BT.Reg, BT.Reg, BT.Cup, BT.Cup, BT.Cup, BT.Cup, BT.Cup, BT.Reg, BT.Reg}, 		// 6
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg}, 	// 7
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg}, 	// 8
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg} 		// 9
				//  A      B      C      D      E      F      G      H      I   			// -> X
			},
			PartVCondition = VictoryCondition,
			CandyMatrix = new CandyInfo[,] {  // first index - Y, second index - X 
				{Def, Emp, Emp, BRe, BBl, BGr, Emp, Emp, Def}, 				// 1
				{Def, Emp, Emp, BGr, BRe, BBl, Emp, Emp, Def}, 				// 2
				{Def, Emp, Emp, BBl, BGr, BRe, Emp, Emp, Def}, 				// 3
				{Def, Emp, Emp, Emp, Emp, Emp, Emp, Emp, Def}, 				// 4
				{Def, Emp, Emp, Emp, Emp, Emp, Emp, Emp, Def}, 				// 5
				{Def, Emp, Emp, Emp, Emp, Emp, Emp, Emp, Def}, 				// 6
				{Def, Def, Def, Def, Def, Def, Def, Def, Def}, 				// 7
				{Def, Def, Def, Def, Def, Def, Def, Def, Def}, 				// 8
				{Def, Def, Def, Def, Def, Def, Def, Def, Def} 				// 9
				//  A    B    C    D    E    F    G    H    I  -> X
			},
		};
		// Needs p1.Width, so it must follow the initializer.
		p1.InitialSodaPositions = new InitialSodaPositions(p1.Width, 2, 1, -1, 1);
		LevelParts.Add (p1);
	}
}
