/*
 * Builds one level in its constructor: it assigns SpawnSet4Colors, allows 50 moves, sets a
 * PullBearsCondition of 6 as the win condition and describes one LevelPart 8 wide and 27 tall. The
 * part gets two target cells, a brick grid, a candy grid of the same 27 by 8 shape, a soda layout
 * and three regions whose PullBearsCondition counts rise 2, 4, 6. Unlike the other levels here,
 * the part's PartVCondition is its own PullBearsCondition of 1 rather than VictoryCondition. The
 * part is added to LevelParts only after every field is set.
 */
using UnityEngine;
using System.Collections.Generic;

public class Level127 : PullBearsLevelSettings
{
	public Level127()
	{
		// The spawn set is chosen per level; Level128 assigns SpawnSet6Colors instead.
		SpawnSet = SpawnSet4Colors;
		
		MaxMoves = 50;
		DefineStarsScore (1000, 5000, 8000);
		
		// Created before the regions because the third region takes this same condition.
		VictoryCondition = new PullBearsCondition (6);	
		LevelPart part0 = new LevelPart();
		part0.Width = 8;
		// The value 27 also appears as a literal in InitialSodaPositions and as the last region's
		// third argument, so a height change must update all three places.
		part0.Height = 27;		
		part0.InitialPos = Vector3.zero;		
		// Both targets have 26 as their second coordinate, which is Height - 1, the last
		// zero-based index of a 27-tall part.
		part0.BearTargetCells = new List<GamePosition>() 
		{ new GamePosition(1, 26), new GamePosition(2, 26) };
		
		// Column 2 holds Bhb on all 27 rows. Cag alternates between column 7 on even rows 0-16 and
		// column 3 on odd rows 1-17, and rows 18-26 have none.
		part0.BrickMatrix = new BT[,] {
			{ BT.Reg, BT.Reg, BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Cag },
			{ BT.Reg, BT.Reg, BT.Bhb, BT.Cag, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
			{ BT.Reg, BT.Reg, BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Cag },
			{ BT.Reg, BT.Reg, BT.Bhb, BT.Cag, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
			{ BT.Reg, BT.Reg, BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Cag },
			{ BT.Reg, BT.Reg, BT.Bhb, BT.Cag, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
			{ BT.Reg, BT.Reg, BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Cag },
			{ BT.Reg, BT.Reg, BT.Bhb, BT.Cag, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
			{ BT.Reg, BT.Reg, BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Cag },
			{ BT.Reg, BT.Reg, BT.Bhb, BT.Cag, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
			{ BT.Reg, BT.Reg, BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Cag },
			{ BT.Reg, BT.Reg, BT.Bhb, BT.Cag, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
			{ BT.Reg, BT.Reg, BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Cag },
			{ BT.Reg, BT.Reg, BT.Bhb, BT.Cag, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
			{ BT.Reg, BT.Reg, BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Cag },
			{ BT.Reg, BT.Reg, BT.Bhb, BT.Cag, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
			{ BT.Reg, BT.Reg, BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Cag },
			{ BT.Reg, BT.Reg, BT.Bhb, BT.Cag, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
			{ BT.Reg, BT.Reg, BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
			{ BT.Reg, BT.Reg, BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
			{ BT.Reg, BT.Reg, BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
			{ BT.Reg, BT.Reg, BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
			{ BT.Reg, BT.Reg, BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
			{ BT.Reg, BT.Reg, BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
			{ BT.Reg, BT.Reg, BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
			{ BT.Reg, BT.Reg, BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
			{ BT.Reg, BT.Reg, BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg }
		};
		// Gives the part its own condition of 1 instead of reusing VictoryCondition, so the part's
		// goal and the level's goal of 6 are separate values.
		part0.PartVCondition = new PullBearsCondition(1);
		
		// Six cells hold Bea, on rows 6, 12, 16, 20, 21 and 26, matching the 6 given to
		// VictoryCondition. On rows 1-17 each other non-Def entry sits on a Cag cell of
		// BrickMatrix: column 3 on odd rows and column 7 on even rows.
		part0.CandyMatrix = new CandyInfo[,] {
			{ LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
			{ LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.FGr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
			{ LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.FPu },
			{ LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.FBl, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
			{ LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.HGr },
			{ LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.FRe, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
			{ LevelSettings.Def, LevelSettings.Bea, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.VOr },
			{ LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.FYe, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
			{ LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Meg },
			{ LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.FPu, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
			{ LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.FGr },
			{ LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.HGr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
			{ LevelSettings.Bea, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.FBl },
			{ LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.VOr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
			{ LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.FRe },
			{ LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Meg, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
			{ LevelSettings.Bea, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.FYe },
			{ LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.FRe, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
			{ LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
			{ LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
			{ LevelSettings.Bea, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
			{ LevelSettings.Def, LevelSettings.Bea, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
			{ LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
			{ LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
			{ LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
			{ LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def },
			{ LevelSettings.Bea, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def }
		};
		// Width is read from the part, but 27 is written out rather than taken from part0.Height.
		// The last three arguments are each 1.
		part0.InitialSodaPositions = new InitialSodaPositions(part0.Width, 27, 1, 1, 1);
		
		// Regions start at (1, 17), (1, 8) and (1, 1), with third arguments 11, 20 and 27. In each
		// case the start's second coordinate plus the third argument is 28. Required counts rise
		// 2, 4, then the level's 6.
		part0.LevelRegions.Add (new LevelRegion (new GamePosition (1, 17), new PullBearsCondition (2), 11));
		part0.LevelRegions.Add (new LevelRegion (new GamePosition (1, 8), new PullBearsCondition (4), 20));
		// Shares VictoryCondition, so this region's target is the level's 6, not the part's 1.
		part0.LevelRegions.Add (new LevelRegion (new GamePosition (1, 1), VictoryCondition, 27));
		LevelParts.Add(part0);
	}
}
