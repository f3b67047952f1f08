/*
 * Sets up a single-board level. The constructor fixes the move limit, a PopTheBottlesCondition
 * with count 9 and three star thresholds. It then builds one 9 by 9 LevelPart from matching brick
 * and candy grids, attaches two spawn restrictions and registers the part in LevelParts.
 */
using UnityEngine;

public class Level5 : PopTheBottlesLevelSettings
{
	public Level5 ()
	{
		MaxMoves = 18;
		VictoryCondition = new PopTheBottlesCondition (9);

		DefineStarsScore (200, 600, 1000);

		// Both grids have nine rows of nine entries, matching Height and Width. The Cag bricks
		// form an L that runs along the third row from the fourth column and down the fourth
		// column. In the candy grid, BRe sits on the L's corner, and BGr and BOr sit on its two
		// ends.
		LevelPart mainP = new LevelPart () {
			Width = 9, Height = 9, InitialPos = Vector3.zero,

			BrickMatrix = new[,] {
				{ BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
				{ BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
				{ BT.Reg, BT.Reg, BT.Reg, BT.Cag, BT.Cag, BT.Cag, BT.Cag, BT.Cag, BT.Cag },
				{ BT.Reg, BT.Reg, BT.Reg, BT.Cag, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
				{ BT.Reg, BT.Reg, BT.Reg, BT.Cag, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
				{ BT.Reg, BT.Reg, BT.Reg, BT.Cag, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
				{ BT.Reg, BT.Reg, BT.Reg, BT.Cag, BT.Reg, BT.Reg, BT.Reg, BT.Bhb, BT.Hb },
				{ BT.Reg, BT.Reg, BT.Reg, BT.Cag, BT.Reg, BT.Reg, BT.Reg, BT.Bhb, BT.Reg },
				{ BT.Reg, BT.Reg, BT.Reg, BT.Cag, BT.Reg, BT.Reg, BT.Reg, BT.Bhb, BT.Reg },
			},

			PartVCondition = new PopTheBottlesCondition (9),

			CandyMatrix = new[,] {

				{ Def, Def, Def, Def, Pur, Def, Pur, Def, Pur },
				{ Def, Def, Def, Def, Def, Def, Def, Def, Def },
				{ Def, Pur, Def, BRe, Def, Def, Def, Def, BGr },
				{ Def, Def, Def, Def, Def, Def, Def, Def, Def },
				{ Def, Pur, Def, Def, Def, Def, Def, Def, Def },
				{ Def, Def, Def, Def, Def, Def, Def, Def, Def },
				{ Def, Pur, Def, Def, Def, Def, Def, Def, Def },
				{ Def, Def, Def, Def, Def, Def, Def, Def, FPu },
				{ Def, Def, Def, BOr, Def, Def, Def, Def, Meg }
			},

			InitialSodaPositions = new InitialSodaPositions(9, 0, 1, -1, 1)
		};

		mainP.SpawnRestrictions.Add (new CandyInfo (ElementType.JellyBottle, CandyColor.Random), 3);
		mainP.SodaSpawnRestrictions.Add (new CandyInfo (ElementType.JellyBottle, CandyColor.Random), 3);
		LevelParts.Add (mainP);
	}
}
