/*
 * Builds a single tall PullBearsLevelSettings part, 5 columns by 19 rows, with a 14-move limit,
 * four-colour spawning and a level victory count of 2. Once the part's initializer has run, three
 * LevelRegion entries with growing condition counts are attached, followed by the soda start
 * positions. Only then is the part added to LevelParts.
 */
using UnityEngine;
using System.Collections.Generic;

public class Level36 : PullBearsLevelSettings
{
	public Level36()
	{
		SpawnSet = SpawnSet4Colors;
		MaxMoves = 14;
		VictoryCondition = new PullBearsCondition(2);
		// Ascending score values 12, 2500 and 3000; the first is far below the other two.
		DefineStarsScore(12, 2500, 3000);
		// The matrices are [19, 5] to match Height and Width, and the bear targets cover all five
		// columns at y = 17. The candy grid holds two Bea in the middle column, at 1-based rows 9
		// and 17. Each one is enclosed by a 3-by-3 ring of bricks, Cup around the first and Cup3
		// around the second, with the centre cell left Reg. The part condition repeats the level's
		// count of 2 in a separate object.
		LevelPart levelPart1 = new LevelPart()
		{
			Width = 5,
			Height = 19,
			InitialPos = Vector3.zero,
			BearTargetCells = new List<GamePosition>()
			{
				new GamePosition(1,17),
				new GamePosition(2,17),
				new GamePosition(3,17),
				new GamePosition(4,17),
				new GamePosition(5,17)
			},
			BrickMatrix = new BT[19,5]
			{
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg}, 
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Cup, BT.Cup, BT.Cup, BT.Reg},
				{BT.Reg, BT.Cup, BT.Reg, BT.Cup, BT.Reg},
				{BT.Reg, BT.Cup, BT.Cup, BT.Cup, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Cag, BT.Cag, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Cag, BT.Cag, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Cag, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Cup3, BT.Cup3, BT.Cup3, BT.Reg},
				{BT.Cag, BT.Cup3, BT.Reg, BT.Cup3, BT.Reg},
				{BT.Reg, BT.Cup3, BT.Cup3, BT.Cup3, BT.Reg},
				{BT.Reg, BT.Cag, BT.Reg, BT.Reg, BT.Reg},
			},
			PartVCondition = new PullBearsCondition(2),
			CandyMatrix = new CandyInfo[19,5]
			{
				{LevelSettings.Def, LevelSettings.BGr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
				{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
				{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
				{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def}, 
				{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
				{LevelSettings.Def, LevelSettings.Def, LevelSettings.BOr, LevelSettings.Def, LevelSettings.Def},
				{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.BBl, LevelSettings.Def},
				{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
				{LevelSettings.Def, LevelSettings.Def, LevelSettings.Bea, LevelSettings.Def, LevelSettings.Def},
				{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
				{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
				{LevelSettings.VGr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.BBl},
				{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
				{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
				{LevelSettings.Def, LevelSettings.Def, LevelSettings.BOr, LevelSettings.Def, LevelSettings.Def},
				{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
				{LevelSettings.VBl, LevelSettings.Def, LevelSettings.Bea, LevelSettings.Def, LevelSettings.Def},
				{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
				{LevelSettings.Def, LevelSettings.VYe, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def}
			}
		};

		// The regions start at y = 10, 6 and 1 and are added in that order, with condition counts
		// 1, 2 and 3 and last arguments 10, 13 and 19. The last region starts at y = 1, and its 19
		// equals the part's Height.
		levelPart1.LevelRegions.Add(new LevelRegion(new GamePosition(1, 10), new PullBearsCondition(1), 10));
		levelPart1.LevelRegions.Add(new LevelRegion(new GamePosition(1, 6), new PullBearsCondition(2), 13));
		levelPart1.LevelRegions.Add(new LevelRegion(new GamePosition(1, 1), new PullBearsCondition(3), 19));
		// Set after the initializer because it reads levelPart1.Width (5). The second argument is
		// 13 here, compared with 2 or 0 in the similar calls of Level33.
		levelPart1.InitialSodaPositions = new InitialSodaPositions(levelPart1.Width, 13, 1, -1, 1);
		LevelParts.Add(levelPart1);
	}
}
