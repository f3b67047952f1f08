/*
 * Builds a tall PullBearsLevelSettings level from one 9 by 18 part. It fills a twelve-entry
 * SpawnSet, sets 45 moves and a PullBearsCondition with count 4, and defines star scores. It then
 * lays out 18-row brick and candy grids plus a row of bear target cells, adds three spawners and
 * two JellyBottleX2 restrictions, and registers the part.
 */
using System.Collections.Generic;
using UnityEngine;


public class Level50 : PullBearsLevelSettings
{
	public Level50 ()
	{
		// SpawnSet must be assigned first, because each Spawner created below is handed SpawnSet
		// when it is constructed. Its entries are six single-colour names followed by their six
		// B2-prefixed counterparts.
		SpawnSet = new [] {
			Red, Grn, Orn, Blu, Yel, Pur,
			B2Re, B2Gr, B2Or, B2Bl, B2Ye, B2Pu
		};

		MaxMoves = 45;
		VictoryCondition = new PullBearsCondition (4);

		DefineStarsScore (12, 6000, 7000);

		// BearTargetCells lists nine positions with x running 1 through 9, all at y 16. The candy
		// grid holds four Bea entries, in its ninth and seventeenth rows, the same number passed
		// to PullBearsCondition. PartVCondition is the very VictoryCondition instance set above.
		LevelPart main = new LevelPart {
			Width = 9, 
			Height = 18,
			InitialPos = Vector3.zero,
			BearTargetCells = new List<GamePosition> {
				new GamePosition (1, 16),
				new GamePosition (2, 16),
				new GamePosition (3, 16),
				new GamePosition (4, 16),
				new GamePosition (5, 16),
				new GamePosition (6, 16),
				new GamePosition (7, 16),
				new GamePosition (8, 16),
				new GamePosition (9, 16)
			},

			BrickMatrix = new[,] {
				{ BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
				{ BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
				{ BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
				{ BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
				{ BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
				{ BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
				{ BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
				{ BT.Cup, BT.Cup, BT.Cup2, BT.Reg, BT.Reg, BT.Reg, BT.Cup2, BT.Cup, BT.Cup },
				{ BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
				{ BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
				{ BT.Reg, BT.Cag, BT.Reg, BT.Reg, BT.Reg, BT.Cag, BT.Reg, BT.Reg, BT.Reg },
				{ BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Cag, BT.Reg },
				{ BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
				{ BT.Cup, BT.Reg, BT.Cag, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Cup4 },
				{ BT.Reg, BT.Cup, BT.Cup, BT.Cup2, BT.Cup2, BT.Cup2, BT.Reg, BT.Cup, BT.Reg },
				{ BT.Cup, BT.Reg, BT.Cup2, BT.Reg, BT.Reg, BT.Reg, BT.Cup, BT.Reg, BT.Cup },
				{ BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
				{ BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },

			},

			PartVCondition = VictoryCondition,

			CandyMatrix = new[,] {

				{ Def, Def, Def, Def, Def, Def, Def, Def, Def },
				{ Def, Def, Def, Def, Def, Def, Def, Def, Def },
				{ Def, Def, Def, Def, Def, Def, Def, Def, Def },
				{ Def, Def, Def, Def, Def, Def, Def, Def, Def },
				{ Def, Def, Def, Def, Def, Def, Def, Def, Def },
				{ Def, Def, Def, Def, Def, Def, Def, Def, Def },
				{ Def, Def, Def, Def, Def, Def, Def, Def, Def },
				{ Def, Def, Def, Def, Def, Def, Def, Def, Def },
				{ Def, Bea, Def, Def, Def, Def, Def, Bea, Def },
				{ Def, Def, Def, Def, Def, Def, WDb, Def, Def },
				{ Def, DBl, Def, DBl, Def, Def, Def, Def, Def },
				{ Def, Def, Def, Def, Def, Def, Def, B2Or, Def },
				{ Def, Def, Def, Def, Def, Def, Def, Def, Def },
				{ Def, Def, B2Gr, Def, Def, Def, Def, Def, Def },
				{ DBl, Def, Def, Def, Def, Def, Def, Def, Def },
				{ Def, Def, Def, Def, Def, Def, Def, Def, Def },
				{ Def, Def, Def, Bea, Def, Def, Bea, Def, Def },
				{ Def, Def, Def, Def, Def, Def, Def, Def, Def }

			},

			InitialSodaPositions = new InitialSodaPositions(9, 1, 1, -1, 1)
		};

		// The three spawners differ only in position: (1, 12), (2, 12) and (3, 12). All take the
		// same SpawnSet array and the same type, direction and trailing numeric arguments.
		main.Spawners.Add (new Spawner (
			new GamePosition (1, 12), SpawnSet, SpawnerType.None, Dir.None, 1, -1));

		main.Spawners.Add (new Spawner (
			new GamePosition (2, 12), SpawnSet, SpawnerType.None, Dir.None, 1, -1));

		main.Spawners.Add (new Spawner (
			new GamePosition (3, 12), SpawnSet, SpawnerType.None, Dir.None, 1, -1));

		// The same JellyBottleX2 key with value 2 goes into both SpawnRestrictions and
		// SodaSpawnRestrictions, so both restriction tables carry the identical rule.
		main.SpawnRestrictions.Add (new CandyInfo (ElementType.JellyBottleX2, CandyColor.Random), 2);
		main.SodaSpawnRestrictions.Add (new CandyInfo (ElementType.JellyBottleX2, CandyColor.Random), 2);

		LevelParts.Add (main);

	}
}
