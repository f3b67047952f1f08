/*
 * Sets up a FindBearsLevelSettings level with five FrozenBear entries, 38 moves and a 9-by-9 part.
 * As in Level141, the list feeds FindBearsCondition, and that single instance is also the part's
 * PartVCondition. Unlike Level141, SpawnSet is not assigned here, so the base class value applies.
 */
using UnityEngine;
using System.Collections.Generic;


public class Level142 : FindBearsLevelSettings
{
	public Level142()
	{
		// Two entries, at (5, 1) and (7, 3), share HiddenObjectSize.S2x4. They are still separate
		// objects in the list, and the list holds five entries in all.
		List<FrozenBear> bearsToFind = new List<FrozenBear> {
			new FrozenBear(new GamePosition(2, 6), HiddenObjectSize.S4x2),
			new FrozenBear(new GamePosition(3, 2), HiddenObjectSize.S2x1),
			new FrozenBear(new GamePosition(7, 3), HiddenObjectSize.S2x4),
			new FrozenBear(new GamePosition(5, 1), HiddenObjectSize.S2x4),
			new FrozenBear(new GamePosition(7, 1), HiddenObjectSize.S1x2)
		};
		
		MaxMoves = 38;
		VictoryCondition = new FindBearsCondition(bearsToFind);
		DefineStarsScore(1000, 4500, 6500);
		
		// Below a top row of Reg, the brick grid alternates rows of Ho2Fr2 with rows of Fro2 or
		// Fro. The row at index 7 differs from the Fro2 rows only by Fro in its first and last
		// cells.
		LevelParts.Add(new LevelPart {
			Width = 9,
			Height = 9,
			InitialPos = Vector3.zero,
			BrickMatrix = new BT[,]	{
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro},
				{BT.Ho2Fr2, BT.Ho2Fr2, BT.Ho2Fr2, BT.Ho2Fr2, BT.Ho2Fr2, BT.Ho2Fr2, BT.Ho2Fr2, BT.Ho2Fr2, BT.Ho2Fr2},
				{BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2},
				{BT.Ho2Fr2, BT.Ho2Fr2, BT.Ho2Fr2, BT.Ho2Fr2, BT.Ho2Fr2, BT.Ho2Fr2, BT.Ho2Fr2, BT.Ho2Fr2, BT.Ho2Fr2},
				{BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2},
				{BT.Ho2Fr2, BT.Ho2Fr2, BT.Ho2Fr2, BT.Ho2Fr2, BT.Ho2Fr2, BT.Ho2Fr2, BT.Ho2Fr2, BT.Ho2Fr2, BT.Ho2Fr2},
				{BT.Fro, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro},
				{BT.Ho2Fr2, BT.Ho2Fr2, BT.Ho2Fr2, BT.Ho2Fr2, BT.Ho2Fr2, BT.Ho2Fr2, BT.Ho2Fr2, BT.Ho2Fr2, BT.Ho2Fr2}
			},
			
			PartVCondition = VictoryCondition,
			CandyMatrix = new CandyInfo[,]	{
				{Def, Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, WOr, Swr, Swr, Def, Swr, Swr, WGr, Def},
				{Def, Swr, Swr, Swr, Swr, Swr, Swr, Swr, Def},
				{Swr, Swr, FGr, Swr, Swr, Swr, FYe, Swr, Swr},
				{Swr, Swr, Swr, Swr, Swr, Swr, Swr, Swr, Swr},
				{Swr, WYe, Swr, Meg, Swr, Meg, Swr, WBl, Swr},
				{Meg, Swr, Swr, Swr, WRe, Swr, Swr, Swr, Meg},
				{Def, Swr, Swr, FYe, Swr, FPu, Swr, Swr, Def}
			},
		});
	}
}
