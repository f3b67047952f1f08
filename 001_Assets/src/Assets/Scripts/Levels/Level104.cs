/*
 * Configures a 9×9 board with a seven-color spawn set, 42 moves and three FrozenBear entries
 * wrapped in a FindBearsCondition, all stored in one LevelPart without regions. The bear list is
 * built before the condition, and the condition is set before the LevelPart initializer copies it
 * into PartVCondition.
 */
using System.Collections.Generic;

public class Level104 : FindBearsLevelSettings
{
	public Level104()
	{
		SpawnSet = SpawnSet7Colors;

		// Two entries with size S2x4 sit at (2,3) and (8,3), and one with size S2x1 sits at (5,4).
		List<FrozenBear> frozenBears = new List<FrozenBear>
		{
			new FrozenBear(new GamePosition(2, 3), HiddenObjectSize.S2x4),
			new FrozenBear(new GamePosition(5, 4), HiddenObjectSize.S2x1),
			new FrozenBear(new GamePosition(8, 3), HiddenObjectSize.S2x4)
		};

		MaxMoves = 42;
		VictoryCondition = new FindBearsCondition(frozenBears);
		// The three score thresholds ascend: 1000 < 5500 < 7500.
		DefineStarsScore(1000, 5500, 7500);

		// No brick cell is Reg; every cell is Fro2, Ho1Fr2 or Ho2Fr2, except four Bhb cells at
		// columns 0, 1, 7 and 8 of the last row. Only two candy cells are set, CBl and CYe, at
		// columns 2 and 6 of row 4, counting the first inner brace as row 0.
		LevelPart mainLevelPart = new LevelPart
		{
			Width = 9, Height = 9, InitialPos = new UnityEngine.Vector3(0,0,0),
			BrickMatrix = new BT[,]
				{
					{BT.Fro2,BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2},
					{BT.Fro2, BT.Fro2,BT.Ho2Fr2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Ho2Fr2,BT.Fro2,BT.Fro2},
					{BT.Fro2,BT.Fro2,BT.Fro2,BT.Ho2Fr2,BT.Ho2Fr2,BT.Ho2Fr2,BT.Fro2, BT.Fro2, BT.Fro2},
					{BT.Fro2,BT.Fro2,BT.Ho1Fr2,BT.Fro2, BT.Fro2,BT.Fro2,BT.Ho1Fr2,BT.Fro2,BT.Fro2},
					{BT.Fro2,BT.Ho1Fr2,BT.Fro2,BT.Ho1Fr2,BT.Fro2,BT.Ho1Fr2,BT.Fro2,BT.Ho1Fr2,BT.Fro2},
					{BT.Ho1Fr2,BT.Ho1Fr2,BT.Ho1Fr2,BT.Fro2,BT.Fro2, BT.Fro2,BT.Ho1Fr2,BT.Ho1Fr2,BT.Ho1Fr2},
					{BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2, BT.Fro2, BT.Fro2},
					{BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2, BT.Fro2, BT.Fro2},
					{BT.Bhb, BT.Bhb, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Bhb, BT.Bhb}
				},
			PartVCondition = VictoryCondition,
			CandyMatrix = new CandyInfo[,]
				{
					{Def, Def, Def, Def, Def, Def, Def, Def, Def},
					{Def, Def, Def, Def, Def, Def, Def, Def, Def},
					{Def, Def, Def, Def, Def, Def, Def, Def, Def},
					{Def, Def, Def, Def, Def, Def, Def, Def, Def},
					{Def, Def, CBl, Def, Def, Def, CYe, Def, Def},
					{Def, Def, Def, Def, Def, Def, Def, Def, Def},
					{Def, Def, Def, Def, Def, Def, Def, Def, Def},
					{Def, Def, Def, Def, Def, Def, Def, Def, Def},
					{Def, Def, Def, Def, Def, Def, Def, Def, Def}
				}
		};
		LevelParts.Add(mainLevelPart);
	}
}
