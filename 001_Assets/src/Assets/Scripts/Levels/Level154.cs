/*
 * Builds a single-part pull-bears level entirely in its constructor by setting inherited fields:
 * the spawn set, 26 moves, three rising score values, a victory condition, and one 8-by-24
 * LevelPart whose brick and candy matrices each hold 24 rows of 8 entries. The part is finished in
 * stages. Its object initializer supplies the grid data, InitialSodaPositions is set afterwards
 * because it reads p.Width, and the part is added to LevelParts last.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

public class Level154 : PullBearsLevelSettings {
	public Level154 () {
		SpawnSet = SpawnSet5Colors;
		MaxMoves = 26;
		
		DefineStarsScore (300, 5000, 6000);

		// The 2 equals the number of Bea entries placed in CandyMatrix. PartVCondition below is a
		// separate instance built with the same 2, so the level-wide and part-level counts agree.
		VictoryCondition = new PullBearsCondition (2);

		// The matrices match these sizes, with Height rows of Width entries each, so adding a
		// column means widening every row of both. BearTargetCells gives one GamePosition per
		// column, x from 1 to 8, all at y 22. In BrickMatrix the first and last columns hold
		// BT.Bhb from the 13th row to the last.
		LevelPart p = new LevelPart { Width = 8, Height = 24, InitialPos = Vector3.zero, 
			
			BearTargetCells = new List<GamePosition> { new GamePosition(1,22), new GamePosition(2,22), new GamePosition(3,22), new GamePosition(4,22), new GamePosition(5,22), new GamePosition(6,22), new GamePosition(7,22), new GamePosition(8,22) },
			BrickMatrix = new BT[,] {
				{ BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg  },
				{ BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg ,BT.Reg },
				{ BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg  },
				{ BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg  },
				{ BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg  },
				{  BT.Reg, BT.Hon1, BT.Hon1, BT.Reg, BT.Reg, BT.Hon1, BT.Hon1,  BT.Reg },
				{ BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg  },
				{ BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg  },
				{ BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg  },
				{ BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg  },
				{  BT.Reg, BT.Reg, BT.Reg,  BT.Hon2, BT.Hon2, BT.Reg, BT.Reg,  BT.Reg },
				{  BT.Reg, BT.Hon2, BT.Hon2, BT.Reg, BT.Reg, BT.Hon2, BT.Hon2,  BT.Reg },
				{  BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb },
				{  BT.Bhb, BT.Reg, BT.Reg,  BT.Hon3, BT.Hon3, BT.Reg, BT.Reg,  BT.Bhb },
				{  BT.Bhb, BT.Hon1, BT.Hon2,  BT.Reg, BT.Reg,  BT.Hon2, BT.Hon1,  BT.Bhb },
				{  BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg,  BT.Bhb },
				{  BT.Bhb, BT.Reg,  BT.Hon2, BT.Reg, BT.Reg, BT.Hon2,  BT.Reg, BT.Bhb },
				{ BT.Bhb, BT.Reg,  BT.Hon2, BT.Reg, BT.Reg,  BT.Hon2,  BT.Reg,  BT.Bhb },
				{ BT.Bhb,  BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg,  BT.Reg,  BT.Bhb },
				{ BT.Bhb, BT.Hon1, BT.Reg,  BT.Hon1, BT.Reg,  BT.Hon1, BT.Reg,  BT.Bhb },
				{ BT.Bhb, BT.Reg, BT.Hon1,  BT.Hon1,  BT.Hon1,  BT.Reg, BT.Hon1,  BT.Bhb  },
				{ BT.Bhb,  BT.Reg,  BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg,  BT.Bhb },
				{ BT.Bhb,  BT.Hon1, BT.Hon1, BT.Hon1, BT.Hon1, BT.Hon1, BT.Hon1,  BT.Bhb  },
				{ BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg,  BT.Bhb },
			},
			PartVCondition = new PullBearsCondition(2),
			CandyMatrix = new CandyInfo[,] { 
				{ Def, Def, Def, Def, Def, Def, Def, Def },
				{ Def, Def, Def, Def, Def, Def, Def, Def },
				{ Def, Def, Def, Def, Def, Def, Def, Def },
				{ Def, Def, Def, Def, Def, Def, Def, Def },
				{ Def, Swr, BGr, Swr, FRe, Swr, BYe, Swr },
				{ Swr, BRe, Swr, FYe, Swr, Def, BBl, Def },
				{ Def, Def, Def, Def, Def, Def, Def, Def },
				{ Def, Def, Def, Def, Def, Def, Def, Def },
				{ Def, Swr, Swr, Def, Def, Swr, Swr, Def },
				{ Def, Def, FGr, Def, Def, FBl, Def, Def },
				{ Def, Def, Def, B2Bl,B2Gr, Def, Def, Def },
				{ Def, Swr, Swr, Def, Def, Swr, Swr, Def },
				{ Def, Def, Def, Def, Def, Def, Def, Def },
				{ Def, Def, Def, HGr, Meg, Def, Def, Def },
				{ Def, Swr, B3Or, Swr, Swr, B3Re, Swr, Def },
				{ Def, Def, Def, Def, Def, Def, Def, Def },
				{ Def, Swr, B2Bl, Swr, Swr, B2Gr, Swr, Def },
				{ Def, Swr, Def, Swr, Swr, Def, Swr, Def },
				{ Def, Swr, Def, Swr, Swr, Def, Swr, Def },
				{ Def, Def, FYe, Def, Def, HOr, Def, Def },
				{ Def, Def, Def, Meg, FGr, Def, Def, Def },
				{ Def, Def, Def, Def, Def, Def, Def, Def },
				{ Def, Def,  Bea, FRe, FBl, Bea,Def, Def },
				{ Def, Def, Def, Def, Def, Def, Def, Def },

			}
		};
		// Set after the initializer because p cannot be referenced inside its own initializer. It
		// receives p.Width (8) rather than a literal, so it follows any change to Width.
		p.InitialSodaPositions = new InitialSodaPositions(p.Width,4,1,-1,1);
		// Adding the part last hands LevelParts a part with every setting already in place.
		this.LevelParts.Add (p);
	}
}
