/*
 * Builds a level whose win condition is a FindBearsCondition over three FrozenBear entries, each a
 * GamePosition paired with a HiddenObjectSize. The list is built first because the condition's
 * constructor receives it. A single 9 by 9 LevelPart carries a brick grid and a candy grid filled
 * entirely with Emp, reuses VictoryCondition as its part condition and is added to LevelParts. The
 * level allows 34 moves and uses SpawnSet6Colors.
 */
using UnityEngine;
using System.Collections.Generic;

public class Level128 : FindBearsLevelSettings
{
	public Level128()
	{
		SpawnSet = SpawnSet6Colors;
		
		List<FrozenBear> frozen = new List<FrozenBear>
		{
			new FrozenBear(new GamePosition(2, 2), HiddenObjectSize.S1x2),
			new FrozenBear(new GamePosition(3, 1), HiddenObjectSize.S4x2),
			new FrozenBear(new GamePosition(8, 3), HiddenObjectSize.S2x1)
		};
		
		MaxMoves = 34;
		VictoryCondition = new FindBearsCondition(frozen);
		DefineStarsScore(1000, 8000, 10000);
		
		LevelPart part0 = new LevelPart();
		part0.Width = 9;
		part0.Height = 9;		
		part0.InitialPos = Vector3.zero;		
		// Rows 3-5, columns 3-5, form a 3 by 3 block of Hb. Fro fills the upper rows and Fro2 the
		// lower ones. Bhb appears at row 0 (columns 2 and 6), row 7 (columns 0 and 8) and row 8
		// (columns 0, 1, 7 and 8).
		part0.BrickMatrix = new BT[,] {
			{BT.Fro, BT.Fro, BT.Bhb, BT.Fro, BT.Fro, BT.Fro, BT.Bhb, BT.Fro, BT.Fro},
			{BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro},
			{BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro},
			{BT.Fro, BT.Fro, BT.Fro2, BT.Hb, BT.Hb, BT.Hb, BT.Fro2, BT.Fro, BT.Fro},
			{BT.Fro, BT.Fro2, BT.Fro2, BT.Hb, BT.Hb, BT.Hb, BT.Fro2, BT.Fro2, BT.Fro},
			{BT.Fro2, BT.Fro2, BT.Fro2, BT.Hb, BT.Hb, BT.Hb, BT.Fro2, BT.Fro2, BT.Fro2},
			{BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2},
			{BT.Bhb, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Bhb},
			{BT.Bhb, BT.Bhb, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Bhb, BT.Bhb}
		};
		part0.PartVCondition = VictoryCondition;
		
		// Every cell is Emp, unlike the Def-filled grids of the other levels here. The grid must
		// still be 9 by 9 to line up with BrickMatrix.
		part0.CandyMatrix = new CandyInfo[,] {
			{ LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp },
			{ LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp },
			{ LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp },
			{ LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp },
			{ LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp },
			{ LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp },
			{ LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp },
			{ LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp },
			{ LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp, LevelSettings.Emp }
		};
			
		LevelParts.Add(part0);
	}
}
