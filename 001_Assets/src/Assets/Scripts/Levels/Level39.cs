/*
 * Builds one 9×9 pull-bears board with six spawn colours and 26 moves. It lists seven bear target
 * cells, fills the brick and candy layouts, then sets initial soda positions and adds the part to
 * LevelParts.
 */
using UnityEngine;
using System.Collections.Generic;

public class Level39 : PullBearsLevelSettings {

	public Level39() {
		SpawnSet = SpawnSet6Colors;
		MaxMoves = 26;
		DefineStarsScore(300, 5000, 6000);
		// VictoryCondition is set here, but the part below gets its own new PullBearsCondition(1),
		// so the two are separate objects. Change both together to keep them equal.
		VictoryCondition = new PullBearsCondition (1);
		
		// All seven target positions share the second coordinate 8, with the first coordinate
		// running from 2 to 8. The candy matrix holds a single Bea entry, at E8, with B-prefixed
		// coloured entries around it in columns D–F and in column E.
		LevelPart p1 = new LevelPart {
			Width = 9,
			Height = 9,
			InitialPos = Vector3.zero,
			BearTargetCells = new List<GamePosition> {
				new GamePosition (2, 8),
				new GamePosition (3, 8),
				new GamePosition (4, 8),
				new GamePosition (5, 8),
				new GamePosition (6, 8),
				new GamePosition (7, 8),
				new GamePosition (8, 8)
			},
			BrickMatrix = new [,] {  						// first index - Y, second index - X 
				{BT.Reg, BT.Reg, BT.Reg, BT.Hb, BT.Hb, BT.Hb, BT.Reg, BT.Reg, BT.Reg}, 	// 1		
				{BT.Hb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Hb}, // 2				
				{BT.Hb, BT.Reg, BT.Reg, BT.Fro, BT.Fro, BT.Fro, BT.Reg, BT.Reg, BT.Hb}, // 3			
				{BT.Reg, BT.Reg, BT.Reg, BT.Cag, BT.Cag, BT.Cag, BT.Reg, BT.Reg, BT.Reg}, // 4			
				{BT.Reg, BT.Reg, BT.Reg, BT.Fro2, BT.Fro2, BT.Fro2, BT.Reg, BT.Reg, BT.Reg}, 	// 5		
				{BT.Reg, BT.Reg, BT.Reg, BT.Fro2, BT.Fro2, BT.Fro2, BT.Reg, BT.Reg, BT.Reg}, 	// 6		
				{BT.Reg, BT.Reg, BT.Reg, BT.Cag, BT.Reg, BT.Cag, BT.Reg, BT.Reg, BT.Reg}, 	// 7		
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg}, 	// 8	
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg} 	// 9	
				//  A      B      C      D      E      F      G      H      I   			// -> X
			},
			PartVCondition = new PullBearsCondition(1),
			CandyMatrix = new CandyInfo[,] {  				// first index - Y, second index - X 
				{Def, Def, Def, Def, Def, Def, Def, Def, Def}, 				// 1
				{Def, Def, Def, Def, BGr, Def, Def, Def, Def}, 				// 2
				{Def, Def, Def, Def, Def, Def, Def, Def, Def}, 				// 3
				{Def, Def, Def, Def, Def, Def, Def, Def, Def}, 				// 4
				{Def, Def, Def, BBl, BYe, BOr, Def, Def, Def}, 				// 5
				{Def, Def, Def, Def, Def, Def, Def, Def, Def}, 				// 6
				{Def, Def, Def, BOr, BGr, BPu, Def, Def, Def}, 				// 7
				{Def, Def, Def, Def, Bea, Def, Def, Def, Def}, 				// 8
				{Def, Def, Def, Def, BBl, Def, Def, Def, Def} 				// 9
				//  A    B    C    D    E    F    G    H    I  -> X
			},
		};
		
		// Runs after the initializer because it reads p1.Width, which is 9 at this point.
		p1.InitialSodaPositions = new InitialSodaPositions(p1.Width, 0, 1, -1, 1);
		
		LevelParts.Add(p1);
	}
}
