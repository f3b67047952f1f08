/*
 * Builds a CollectChocolateLevelSettings level with one 9 by 9 part: a seven-colour SpawnSet, 35
 * moves, star scores, and brick and candy grids that are then registered.
 */
using UnityEngine;

public class Level53 : CollectChocolateLevelSettings
{
	public Level53 ()
	{
		SpawnSet = SpawnSet7Colors;

		MaxMoves = 35;

		DefineStarsScore (100, 3500, 5000);

		// VictoryCondition is not assigned in this constructor, so PartVCondition takes whatever
		// value the base class left in it when this initializer runs. The Cho bricks form two plus
		// shapes across the sixth to eighth rows, and FGr, Meg and FRe sit in the sixth candy row.
		LevelPart main = new LevelPart () {
			Width = 9, Height = 9, InitialPos = Vector3.zero,

			BrickMatrix = new[,] {
				{ BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
				{ BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
				{ BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
				{ BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
				{ BT.Cup2, BT.Cup2, BT.Cup2, BT.Cup2, BT.Cup, BT.Cup2, BT.Cup2, BT.Cup2, BT.Cup2 },
				{ BT.Reg, BT.Cup, BT.Cho, BT.Cup, BT.Reg, BT.Cup, BT.Cho, BT.Cup, BT.Reg },
				{ BT.Cup, BT.Cho, BT.Cho, BT.Cho, BT.Cup, BT.Cho, BT.Cho, BT.Cho, BT.Cup },
				{ BT.Bhb, BT.Cup, BT.Cho, BT.Cup, BT.Cup2, BT.Cup, BT.Cho, BT.Cup, BT.Bhb },
				{ BT.Bhb, BT.Cup2, BT.Cup, BT.Reg, BT.Bhb, BT.Reg, BT.Cup, BT.Cup2, BT.Bhb }
			},

			PartVCondition = VictoryCondition,

			CandyMatrix = new[,] {

				{ Def, Def, Def, Def, Def, Def, Def, Def, Def },
				{ Def, Def, Def, Def, Def, Def, Def, Def, Def },
				{ Def, Def, Def, Def, Def, Def, Def, Def, Def },
				{ Def, Def, Def, Def, Def, Def, Def, Def, Def },
				{ Def, Def, Def, Def, Def, Def, Def, Def, Def },
				{ FGr, Def, Def, Def, Meg, Def, Def, Def, FRe },
				{ Def, Def, Def, Def, Def, Def, Def, Def, Def },
				{ Def, Def, Def, Def, Def, Def, Def, Def, Def },
				{ Def, Def, Def, Def, Def, Def, Def, Def, Def }

			}
		};

		LevelParts.Add (main);
	}
}
