/*
 * Builds a single 9 by 9 FindBearsLevelSettings part whose victory condition comes from a list of
 * seven FrozenBear entries, each a position plus a HiddenObjectSize. The condition has to be
 * assigned before the LevelPart initializer, because PartVCondition reads VictoryCondition at that
 * moment. Assigning it afterwards would leave the part holding the earlier value.
 */
using UnityEngine;
using System.Collections.Generic;

public class Level37 : FindBearsLevelSettings
{
	public Level37()
	{
		// Each entry is an (x, y) position plus a size, one of S2x1, S2x4 or S1x2. The list goes
		// whole to FindBearsCondition and is not used again here.
		List<FrozenBear> levelFrozenBears = new List<FrozenBear>()
		{
			new FrozenBear(new GamePosition(1,1), HiddenObjectSize.S2x1),
			new FrozenBear(new GamePosition(4,2), HiddenObjectSize.S2x4),
			new FrozenBear(new GamePosition(8,2), HiddenObjectSize.S2x1),
			new FrozenBear(new GamePosition(2, 3), HiddenObjectSize.S1x2),
			new FrozenBear(new GamePosition(8, 3), HiddenObjectSize.S1x2),
			new FrozenBear(new GamePosition(6, 4), HiddenObjectSize.S1x2),
			new FrozenBear(new GamePosition(5, 3), HiddenObjectSize.S1x2)
		};
		// Move limit and three ascending score values (300, 7000, 9000) for this one-part level.
		MaxMoves = 41;
		DefineStarsScore(300, 7000, 9000);
		VictoryCondition = new FindBearsCondition(levelFrozenBears);
		// Bricks run from Bhb near the top, through two rows mostly of Fro, to mixed Cu2Fr2 and
		// Cu3Fr2 rows, and end with a full Fro2 row. The only non-Def candies are VOr, WGr, WYe
		// and VBl in 1-based row 7, at columns 1, 3, 7 and 9. Each of them sits on one of that
		// row's four Reg bricks.
		LevelPart levelPart1 = new LevelPart()
		{
			Width = 9,
			Height = 9,
			InitialPos = Vector3.zero,
			BrickMatrix = new BT[9,9]
			{
				{BT.Reg, BT.Bhb, BT.Bhb, BT.Reg, BT.Bhb, BT.Reg, BT.Bhb, BT.Bhb, BT.Reg},
				{BT.Reg, BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Fro, BT.Fro, BT.Fro, BT.Reg, BT.Fro, BT.Fro, BT.Fro, BT.Reg},
				{BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Reg, BT.Fro, BT.Fro, BT.Fro, BT.Fro},
				{BT.Fro, BT.Cu2Fr2, BT.Cu3Fr2, BT.Cu3Fr2, BT.Cu3Fr2, BT.Cu3Fr2, BT.Cu3Fr2, BT.Cu2Fr2, BT.Fro},
				{BT.Reg, BT.Cu3Fr2, BT.Reg, BT.Cu2Fr2, BT.Cu2Fr2, BT.Cu2Fr2, BT.Reg, BT.Cu3Fr2, BT.Reg},
				{BT.Cu2Fr2, BT.Cu3Fr2, BT.Cu2Fr2, BT.Cu2Fr2, BT.Cu2Fr2, BT.Cu2Fr2, BT.Cu2Fr2, BT.Cu3Fr2, BT.Cu2Fr2},
				{BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2}
			},
			PartVCondition = VictoryCondition,
			CandyMatrix = new CandyInfo[9,9]
			{
				{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
				{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
				{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
				{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
				{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
				{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
				{LevelSettings.VOr, LevelSettings.Def, LevelSettings.WGr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.WYe, LevelSettings.Def, LevelSettings.VBl},
				{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
				{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def}
			}
		};
		LevelParts.Add(levelPart1);
	}
}
