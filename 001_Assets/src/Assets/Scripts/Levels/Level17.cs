/*
 * Sets up a bear-finding level on one 9 by 9 board of Fro2 bricks. Fifteen FrozenBear placements
 * feed a FindBearsCondition, and the level and its single LevelPart share that condition. The
 * part's direction and neighbor matrices link the ends of its columns. Only column 0 of the candy
 * matrix starts filled (Def); every other cell starts Emp.
 */
using UnityEngine;
using System.Collections.Generic;

public class Level17 : FindBearsLevelSettings
{
	public Level17()
	{
		// There are fifteen bears. Twelve are S1x2, at x 1, 4, 6 and 9 with y 2, 4 and 6. Two are
		// S2x4, at (2,3) and (7,3), and one is S2x1, at (6,8).
		var bears = new List<FrozenBear>()
		{
			new FrozenBear(new GamePosition(4, 2), HiddenObjectSize.S1x2),
			new FrozenBear(new GamePosition(4, 4), HiddenObjectSize.S1x2),
			new FrozenBear(new GamePosition(4, 6), HiddenObjectSize.S1x2),
			new FrozenBear(new GamePosition(1, 2), HiddenObjectSize.S1x2),
			new FrozenBear(new GamePosition(1, 4), HiddenObjectSize.S1x2),
			new FrozenBear(new GamePosition(1, 6), HiddenObjectSize.S1x2),
			new FrozenBear(new GamePosition(2, 3), HiddenObjectSize.S2x4),
			new FrozenBear(new GamePosition(6, 2), HiddenObjectSize.S1x2),
			new FrozenBear(new GamePosition(6, 4), HiddenObjectSize.S1x2),
			new FrozenBear(new GamePosition(6, 6), HiddenObjectSize.S1x2),
			new FrozenBear(new GamePosition(9, 2), HiddenObjectSize.S1x2),
			new FrozenBear(new GamePosition(9, 4), HiddenObjectSize.S1x2),
			new FrozenBear(new GamePosition(9, 6), HiddenObjectSize.S1x2),
			new FrozenBear(new GamePosition(7, 3), HiddenObjectSize.S2x4),
			new FrozenBear(new GamePosition(6, 8), HiddenObjectSize.S2x1)
		};

		SpawnSet = SpawnSet6Colors;
		MaxMoves = 25;
		DefineStarsScore(500, 8000, 10000);

		// This must be assigned before levelPart is built, because PartVCondition below reads
		// whatever VictoryCondition holds at that moment, so the part and the level get this same
		// condition.
		VictoryCondition = new FindBearsCondition(bears);
		
		var levelPart = new LevelPart()
		{
			Width = 9,
			Height = 9,
			InitialPos = Vector3.zero,
			DirectionMatrix = new Dir[,]
			{
				{Dir.None, Dir.U, Dir.D, Dir.U, Dir.D, Dir.U, Dir.D, Dir.U, Dir.D},
				{Dir.D, Dir.U, Dir.D, Dir.U, Dir.D, Dir.U, Dir.D, Dir.U, Dir.D},
				{Dir.D, Dir.U, Dir.D, Dir.U, Dir.D, Dir.U, Dir.D, Dir.U, Dir.D},
				{Dir.D, Dir.U, Dir.D, Dir.U, Dir.D, Dir.U, Dir.D, Dir.U, Dir.D},
				{Dir.D, Dir.U, Dir.D, Dir.U, Dir.D, Dir.U, Dir.D, Dir.U, Dir.D},
				{Dir.D, Dir.U, Dir.D, Dir.U, Dir.D, Dir.U, Dir.D, Dir.U, Dir.D},
				{Dir.D, Dir.U, Dir.D, Dir.U, Dir.D, Dir.U, Dir.D, Dir.U, Dir.D},
				{Dir.D, Dir.U, Dir.D, Dir.U, Dir.D, Dir.U, Dir.D, Dir.U, Dir.D},
				{Dir.D, Dir.U, Dir.D, Dir.U, Dir.D, Dir.U, Dir.D, Dir.U, Dir.None}
			},
			BrickMatrix = new BT[,]
            {
                {BT.Hb, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2},
                {BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2 ,BT.Fro2, BT.Fro2 ,BT.Fro2 ,BT.Fro2},
                {BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2 ,BT.Fro2, BT.Fro2 ,BT.Fro2 ,BT.Fro2},
                {BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2 ,BT.Fro2, BT.Fro2 ,BT.Fro2 ,BT.Fro2},
                {BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2 ,BT.Fro2, BT.Fro2 ,BT.Fro2 ,BT.Fro2 },
                {BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2 ,BT.Fro2, BT.Fro2 ,BT.Fro2 ,BT.Fro2},
                {BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2 ,BT.Fro2, BT.Fro2 ,BT.Fro2 ,BT.Fro2},
                {BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2 ,BT.Fro2, BT.Fro2 ,BT.Fro2 ,BT.Fro2},
                {BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2 ,BT.Fro2, BT.Fro2 ,BT.Fro2 ,BT.Bhb}
            },
			PartVCondition = VictoryCondition,
			CandyMatrix = new CandyInfo[,]
			{
				{Def, Emp, Emp, Emp, Emp, Emp, Emp, Emp, Emp},
				{Def, Emp, Emp, Emp, Emp, Emp, Emp, Emp, Emp},
				{Def, Emp, Emp, Emp, Emp, Emp, Emp, Emp, Emp},
				{Def, Emp, Emp, Emp, Emp, Emp, Emp, Emp, Emp},
				{Def, Emp, Emp, Emp, Emp, Emp, Emp, Emp, Emp},
				{Def, Emp, Emp, Emp, Emp, Emp, Emp, Emp, Emp},
				{Def, Emp, Emp, Emp, Emp, Emp, Emp, Emp, Emp},
				{Def, Emp, Emp, Emp, Emp, Emp, Emp, Emp, Emp},
				{Def, Emp, Emp, Emp, Emp, Emp, Emp, Emp, Emp}
			}
		};
		var posA00Ignored = GamePosition.Empty;
		var posA02 = new GamePosition(2, 1);
		var posA04 = new GamePosition(3, 9);
		var posA06 = new GamePosition(4, 1);
		var posA08 = new GamePosition(5, 9);
		var posA20 = new GamePosition(6, 1);
		var posA22 = new GamePosition(7, 9);
		var posA24 = new GamePosition(8, 1);
		var posA26 = new GamePosition(9, 9);
		// Only the column ends are filled. Row 0 at odd column indexes 1, 3, 5 and 7 holds x 3, 5,
		// 7 and 9 with y 9, and row 8 at even indexes 0, 2, 4 and 6 holds x 2, 4, 6 and 8 with y
		// 1. Each x is the column index plus two, so [8,0] gives (2,1), the next column over if x
		// counts from 1. These are exactly the cells whose DirectionMatrix arrow is U in row 0 and
		// D in row 8.
		var neighborMatrix = new GamePosition[9, 9];
		neighborMatrix[0, 1] = posA04;
		neighborMatrix[0, 3] = posA08;
		neighborMatrix[0, 5] = posA22;
		neighborMatrix[0, 7] = posA26;
		neighborMatrix[8, 0] = posA02;
		neighborMatrix[8, 2] = posA06;
		neighborMatrix[8, 4] = posA20;
		neighborMatrix[8, 6] = posA24;
		levelPart.NeighborMatrix = neighborMatrix;

		LevelParts.Add(levelPart);
	}
}
