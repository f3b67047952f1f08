/*
 * Configures one level built on PullBearsLevelSettings: the constructor sets inherited values
 * (spawn set, move limit, star scores, victory condition), then builds one 8-wide, 24-tall
 * LevelPart from a brick grid and a candy grid and adds it to LevelParts. Both grids have Height
 * rows of Width entries, so row i of one lines up with row i of the other.
 */
using System.Collections.Generic;
using UnityEngine;

public class Level165 : PullBearsLevelSettings
{
	public Level165()
	{
		SpawnSet = SpawnSet5Colors;
		MaxMoves = 28;
		DefineStarsScore (300, 3000, 4000);
		// The argument 2 equals the number of Bea entries in the candy matrix below, which are in
		// its 23rd row at the 3rd and 6th entries.
		VictoryCondition = new PullBearsCondition (2);
		// BearTargetCells holds eight positions, x running 1 to 8 with y fixed at 22, one per
		// column value of this 8-wide board. PartVCondition is a second PullBearsCondition object
		// built with the same argument, not the VictoryCondition reference itself.
		LevelPart part = new LevelPart (){
			Width = 8,
			Height = 24,
			InitialPos = Vector3.zero,
			BearTargetCells = new List<GamePosition> (){new GamePosition (1, 22), new GamePosition (2, 22), new GamePosition (3, 22), new GamePosition (4, 22), new GamePosition (5, 22), new GamePosition (6, 22), new GamePosition (7, 22), new GamePosition (8, 22)},
			BrickMatrix = new BT[,]{{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg}, {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg}, {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg}, {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg}, {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg}, {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg}, {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg}, {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg}, {BT.Hon1, BT.Hon1, BT.Hon1, BT.Reg, BT.Reg, BT.Hon1, BT.Hon1, BT.Hon1}, {BT.Hon1, BT.Reg, BT.Reg, BT.Hon1, BT.Hon1, BT.Reg, BT.Reg, BT.Hon1}, {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg}, {BT.Reg, BT.Hon2, BT.Hon2, BT.Reg, BT.Reg, BT.Hon2, BT.Hon2, BT.Reg}, {BT.Bhb, BT.Hon2, BT.Hon2, BT.Hon2, BT.Hon2, BT.Hon2, BT.Hon2, BT.Bhb}, {BT.Bhb, BT.Reg, BT.Reg, BT.Hon2, BT.Hon2, BT.Reg, BT.Reg, BT.Bhb}, {BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb}, {BT.Bhb, BT.Hon1, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Hon1, BT.Bhb}, {BT.Bhb, BT.Reg, BT.Hon1, BT.Reg, BT.Reg, BT.Hon1, BT.Reg, BT.Bhb}, {BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb}, {BT.Bhb, BT.Hon1, BT.Reg, BT.Hon1, BT.Hon1, BT.Reg, BT.Hon1, BT.Bhb}, {BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb}, {BT.Bhb, BT.Bhb, BT.Hon2, BT.Hon2, BT.Hon2, BT.Hon2, BT.Bhb, BT.Bhb}, {BT.Bhb, BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb, BT.Bhb}, {BT.Bhb, BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb, BT.Bhb}, {BT.Bhb, BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb, BT.Bhb}},
			PartVCondition = new PullBearsCondition (2),
			CandyMatrix = new CandyInfo[,]{{Def, Def, Def, Def, Def, Def, Def, Def}, {Def, Swr, Swr, Def, Def, Swr, Swr, Def}, {Def, Swr, Swr, BGr, BBl, Swr, Swr, Def}, {Def, Def, Def, Swr, Swr, Def, Def, Def}, {Def, Def, Def, Swr, Swr, Def, Def, Def}, {Def, Def, Def, Def, Def, Def, Def, Def}, {Def, Def, Def, Def, Def, Def, Def, Def}, {Def, Def, Swr, Def, Def, Swr, Def, Def}, {Def, Def, Swr, Def, Def, Swr, Def, Def}, {Def, Def, Def, Swr, Swr, Def, Def, Def}, {Def, Def, Def, Def, Def, Def, Def, Def}, {Def, Def, Def, Def, Def, Def, Def, Def}, {Def, Swr, Swr, B2Bl, B2Gr, Swr, Swr, Def}, {Def, Def, Def, Swr, Swr, Def, Def, Def}, {Def, Def, Def, Def, Def, Def, Def, Def}, {Def, B2Re, Def, Def, Def, Def, B2Or, Def}, {Def, Def, Swr, Def, Def, Swr, Def, Def}, {Def, Def, Def, Def, Def, Def, Def, Def}, {Def, Swr, Def, Swr, Swr, Def, Swr, Def}, {Def, Def, Def, Def, Def, Def, Def, Def}, {Def, Def, Swr, Def, Def, Swr, Def, Def}, {Def, Def, Def, Def, Def, Def, Def, Def}, {Def, Def, Bea, Def, Def, Bea, Def, Def}, {Def, Def, Def, Def, Def, Def, Def, Def}}
		};
		// This is set after the initializer because part cannot be read inside its own object
		// initializer. It passes the finished Width of 8 and four fixed arguments whose use is up
		// to InitialSodaPositions.
		part.InitialSodaPositions = new InitialSodaPositions (part.Width, 12, 1, -1, 1);
		// Only this part is added to LevelParts here, placed at Vector3.zero, the origin.
		this.LevelParts.Add (part);
	}
}
