/*
 * Builds a one-part PopTheBottlesLevelSettings level. It has a five-colour SpawnSet, 26 moves,
 * star scores and a 9 by 9 layout, plus a PopTheBottlesCondition with count 8 that the part shares
 * as PartVCondition.
 */
using UnityEngine;


public class Level51 : PopTheBottlesLevelSettings
{
	public Level51 ()
	{
		SpawnSet = new [] { Red, Grn, Orn, Blu, Yel };

		MaxMoves = 26;
		VictoryCondition = new PopTheBottlesCondition (8);

		DefineStarsScore (300, 2500, 4500);

		// The brick grid is mirror-symmetric about its all-Reg middle column, and its middle row
		// is also all Reg, which leaves four identical 3 by 4 blocks. Each block's two Cag cells
		// hold B-prefixed candies in the candy grid, eight in all, equal to the count given to the
		// condition.
		LevelPart main = new LevelPart () {
			Width = 9, 
			Height = 9,
			InitialPos = Vector3.zero,

			BrickMatrix = new[,] {
				{ BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
				{ BT.Cup2, BT.Cup3, BT.Cup3, BT.Cup2, BT.Reg, BT.Cup2, BT.Cup3, BT.Cup3, BT.Cup2 },
				{ BT.Cup5, BT.Cag, BT.Cag, BT.Cup5, BT.Reg, BT.Cup5, BT.Cag, BT.Cag, BT.Cup5 },
				{ BT.Cup2, BT.Cup3, BT.Cup3, BT.Cup2, BT.Reg, BT.Cup2, BT.Cup3, BT.Cup3, BT.Cup2 },
				{ BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
				{ BT.Cup2, BT.Cup3, BT.Cup3, BT.Cup2, BT.Reg, BT.Cup2, BT.Cup3, BT.Cup3, BT.Cup2 },
				{ BT.Cup5, BT.Cag, BT.Cag, BT.Cup5, BT.Reg, BT.Cup5, BT.Cag, BT.Cag, BT.Cup5 },
				{ BT.Cup2, BT.Cup3, BT.Cup3, BT.Cup2, BT.Reg, BT.Cup2, BT.Cup3, BT.Cup3, BT.Cup2 },
				{ BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg }
			},

			PartVCondition = VictoryCondition,

			CandyMatrix = new[,] {

				{ HGr, Def, HYe, Def, VRe, Def, HBl, Def, HYe },
				{ Def, Def, Def, Def, Def, Def, Def, Def, Def },
				{ Def, BBl, BYe, Def, Def, Def, BOr, BGr, Def },
				{ Def, Def, Def, Def, Def, Def, Def, Def, Def },
				{ Def, Def, Def, Def, Def, Def, Def, Def, Def },
				{ Def, Def, Def, Def, Def, Def, Def, Def, Def },
				{ Def, BBl, BYe, Def, Def, Def, BRe, BGr, Def },
				{ Def, Def, Def, Def, Def, Def, Def, Def, Def },
				{ HYe, Def, HBl, Def, VRe, Def, HGr, Def, HRe }

			},

			InitialSodaPositions = new InitialSodaPositions (9, 1, 1, -1, 1)
		};

		LevelParts.Add (main);
	}
}
