/*
 * Sets up a FindBearsLevelSettings level on one 9 by 9 board. Three FrozenBear entries, each with
 * a position and size, form the target list for FindBearsCondition, which the part reuses as
 * PartVCondition. The level has 35 moves, the seven-colour spawn set and mostly Fro2 bricks.
 */
using System.Collections.Generic;
using UnityEngine;

public class Level52 : FindBearsLevelSettings
{
	public Level52 ()
	{
		SpawnSet = SpawnSet7Colors;

		DefineStarsScore (800, 3000, 4000);

		// The two S2x4 bears at x 2 and x 8 lie symmetrically around the S1x2 bear at x 5. The
		// list must exist before FindBearsCondition is built from it.
		List<FrozenBear> target = new List<FrozenBear> {
			new FrozenBear (new GamePosition (2, 4), HiddenObjectSize.S2x4),
			new FrozenBear (new GamePosition (8, 4), HiddenObjectSize.S2x4),
			new FrozenBear (new GamePosition (5, 3), HiddenObjectSize.S1x2)
		};

		MaxMoves = 35;
		// VictoryCondition has to be set before the LevelPart initializer below, because that
		// initializer reads it into PartVCondition at construction time.
		VictoryCondition = new FindBearsCondition (target);

		LevelPart main = new LevelPart () {
			Width = 9, Height = 9, InitialPos = Vector3.zero,

			BrickMatrix = new[,] {
				{ BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2 },
				{ BT.Fro2, BT.Cup2, BT.Cup, BT.Cup2,  BT.Fro2, BT.Cup2, BT.Cup, BT.Cup2, BT.Fro2 },
				{ BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2 },

				{ BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Cag, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2 },
				{ BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Bhb, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2 },
				{ BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.CFr, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2 },
				{ BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.CFr2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2 },
				{ BT.Fro2, BT.Fro2, BT.Fro2, BT.CFr, BT.Fro2, BT.CFr, BT.Fro2, BT.Fro2, BT.Fro2 },
				{ BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2 }
			},

			PartVCondition = VictoryCondition,

			CandyMatrix = new[,] {

				{ Def, Def, Def, Def, Def, Def, Def, Def, Def },
				{ Def, Def, Def, Def, Def, Def, Def, Def, Def },
				{ Def, Def, Def, Def, Def, Def, Def, Def, Def },
				{ Def, Def, Def, Def, Meg, Def, Def, Def, Def },
				{ Def, Def, Def, Def, Def, Def, Def, Def, Def },
				{ Def, Def, Def, Def, Def, Def, Def, Def, Def },
				{ Def, Def, Def, Def, Def, Def, Def, Def, Def },
				{ Def, Def, Def, HGr, Def, CBl, Def, Def, Def },
				{ Def, Def, Def, Def, Def, Def, Def, Def, Def }

			}
		};

		LevelParts.Add (main);
	}
}
