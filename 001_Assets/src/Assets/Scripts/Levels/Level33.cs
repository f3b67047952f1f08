/*
 * Builds a three-part PullBearsLevelSettings level entirely inside the constructor. It first sets
 * the level-wide spawn set, move limit, score values and victory condition. It then fills three
 * LevelPart objects with grid size, start position, bear target cells, brick layout, per-part
 * condition and starting candy layout. After the initializers, each part gets an
 * InitialSodaPositions object and jelly-bottle entries in its two restriction collections, and
 * only then are the parts appended to LevelParts. Almost every value is a literal, so editing the
 * level means editing these tables while keeping each matrix's dimensions equal to that part's
 * Height and Width.
 */
using UnityEngine;
using System.Collections.Generic;

public class Level33 : PullBearsLevelSettings
{
	public Level33()
	{
		// Level-wide set of ten entries: the five names Red, Grn, Orn, Blu and Yel, then their
		// five B-prefixed counterparts in the same order.
		SpawnSet = new CandyInfo[]{LevelSettings.Red, LevelSettings.Grn, LevelSettings.Orn, LevelSettings.Blu, LevelSettings.Yel, LevelSettings.BRe, LevelSettings.BGr, LevelSettings.BOr, LevelSettings.BBl, LevelSettings.BYe};
		MaxMoves = 35;
		// Three ascending score values (1000, 4000, 5000) handed to the base class; the gaps
		// between them are 3000 and then 1000.
		DefineStarsScore(1000, 4000, 5000);
		// Level-wide condition with count 3. None of the parts below reuses this object; each
		// builds its own PullBearsCondition, with counts 3, 1 and 2.
		VictoryCondition = new PullBearsCondition(3);
		// First part: 9 columns by 8 rows at Vector3.zero. BrickMatrix and CandyMatrix are
		// declared [Height, Width] = [8, 9], so each inner row lists one value per column. The
		// bear targets cover x = 1 to 9 at y = 8, which is every column of one row. The candy grid
		// holds a single Bea in the last row, second column, plus one BRe and two BYe. Three Cag
		// bricks run diagonally from 1-based row 3, column 2 to row 5, column 4, with a fourth at
		// row 5, column 1.
		LevelPart levelPart1 = new LevelPart()
		{
			Width = 9,
			Height = 8,
			InitialPos = Vector3.zero,
			BearTargetCells = new List<GamePosition>()
			{
				new GamePosition(1,8),
				new GamePosition(2,8),
				new GamePosition(3,8),
				new GamePosition(4,8),
				new GamePosition(5,8),
				new GamePosition(6,8),
				new GamePosition(7,8),
				new GamePosition(8,8),
				new GamePosition(9,8)
			},
			BrickMatrix = new BT[8,9]
			{
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Cag, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Cag, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Cag, BT.Reg, BT.Reg, BT.Cag, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg}
			},
			PartVCondition = new PullBearsCondition(3),
			CandyMatrix = new CandyInfo[8,9]
			{
					{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
					{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.BRe, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
					{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.BYe, LevelSettings.Def},
					{LevelSettings.Def, LevelSettings.BYe, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
					{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
					{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
					{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
					{LevelSettings.Def, LevelSettings.Bea, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def}
			}
		};
		// Second part: 9 by 7, placed at LevelParts.TopPos instead of the origin, with targets at
		// y = 6 across all nine columns and a condition count of 1. Its one Bea is in the last row
		// at column 8. The Cup2 brick lies under the BGr candy (1-based row 3, column 6). The two
		// Cag bricks lie under BYe (row 2, column 2) and BRe (row 4, column 4).
		LevelPart levelPart2 = new LevelPart()
		{
			Width = 9,
			Height = 7,
			InitialPos = LevelParts.TopPos,
			BearTargetCells = new List<GamePosition>()
			{
				new GamePosition(1, 6),
				new GamePosition(2, 6),
				new GamePosition(3, 6),
				new GamePosition(4, 6),
				new GamePosition(5, 6),
				new GamePosition(6, 6),
				new GamePosition(7, 6),
				new GamePosition(8, 6),
				new GamePosition(9, 6)
			},
			BrickMatrix = new BT[7,9]
			{
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Cag, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Cup2, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.Cag, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg}
			},
			PartVCondition = new PullBearsCondition(1),
			CandyMatrix = new CandyInfo[7,9]
			{
					{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
					{LevelSettings.Def, LevelSettings.BYe, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.BOr, LevelSettings.Def, LevelSettings.Def},
					{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.BGr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
					{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.BRe, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
					{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
					{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
					{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Bea, LevelSettings.Def}
			}
		};

		// Third part: 7 columns by 8 rows, so both matrices are [8, 7], also placed at
		// LevelParts.TopPos, with targets on y = 5. Its condition count is 2, and its last row
		// holds two Bea candies at 1-based columns 3 and 5. Five Cup bricks form two staggered
		// rows: columns 2, 4 and 6 of row 3, and columns 3 and 5 of row 5.
		LevelPart levelPart3 = new LevelPart()
		{
			Width = 7,
			Height = 8,
			InitialPos = LevelParts.TopPos,
			BearTargetCells = new List<GamePosition>()
			{
				new GamePosition(1, 5),
				new GamePosition(2, 5),
				new GamePosition(2, 5),
				new GamePosition(3, 5),
				new GamePosition(4, 5),
				new GamePosition(5, 5),
				new GamePosition(6, 5),
				new GamePosition(7, 5)
			},
			BrickMatrix = new BT[8,7]
			{
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Cup, BT.Reg, BT.Cup, BT.Reg, BT.Cup, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Cup, BT.Reg, BT.Cup, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg}
			},
			PartVCondition = new PullBearsCondition(2),
			CandyMatrix = new CandyInfo[8,7]
			{
				{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
				{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
				{LevelSettings.Def, LevelSettings.Def, LevelSettings.BBl, LevelSettings.Def, LevelSettings.BRe, LevelSettings.Def, LevelSettings.Def},
				{LevelSettings.BYe, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.BPu},
				{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
				{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
				{LevelSettings.BGr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.BOr},
				{LevelSettings.Def, LevelSettings.Def, LevelSettings.Bea, LevelSettings.Def, LevelSettings.Bea, LevelSettings.Def, LevelSettings.Def}
			}
		};
		// These calls must come after the initializers, because C# does not let an object
		// initializer read the variable it is assigning, and each call needs that part's Width (9,
		// 9 and 7). Apart from the width, only the second argument differs: it is 2 here and 0 for
		// the other two parts.
		levelPart1.InitialSodaPositions = new InitialSodaPositions(levelPart1.Width, 2, 1, -1, 1);
		levelPart2.InitialSodaPositions = new InitialSodaPositions(levelPart2.Width, 0, 1, -1, 1);
		levelPart3.InitialSodaPositions = new InitialSodaPositions(levelPart3.Width, 0, 1, -1, 1);

		// Every part registers the same kind of key, a fresh JellyBottle CandyInfo with
		// CandyColor.Random, mapped to 3. Each part uses both SpawnRestrictions and
		// SodaSpawnRestrictions, and only the order of the two calls varies between parts.
		levelPart1.SpawnRestrictions.Add(new CandyInfo(ElementType.JellyBottle, CandyColor.Random), 3);
		levelPart1.SodaSpawnRestrictions.Add(new CandyInfo(ElementType.JellyBottle, CandyColor.Random), 3);
		levelPart2.SodaSpawnRestrictions.Add(new CandyInfo(ElementType.JellyBottle, CandyColor.Random), 3);
		levelPart2.SpawnRestrictions.Add(new CandyInfo(ElementType.JellyBottle, CandyColor.Random), 3);
		levelPart3.SodaSpawnRestrictions.Add(new CandyInfo(ElementType.JellyBottle, CandyColor.Random), 3);
		levelPart3.SpawnRestrictions.Add(new CandyInfo(ElementType.JellyBottle, CandyColor.Random), 3);

		// The parts are appended only after all their settings are complete, in the order 1, 2, 3;
		// list position is the only thing here that sequences them.
		LevelParts.Add(levelPart1);
		LevelParts.Add(levelPart2);
		LevelParts.Add(levelPart3);
	}
}
