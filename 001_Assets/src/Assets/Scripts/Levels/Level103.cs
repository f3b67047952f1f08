/*
 * Configures a 9×9 board whose goal is a FindBearsCondition over three FrozenBear entries. The
 * constructor picks a five-color spawn set, builds the bear list, wraps it in the victory
 * condition and stores that condition in a single LevelPart with no regions. The bear list must
 * exist before VictoryCondition is set, and VictoryCondition must be set before the LevelPart
 * initializer reads it into PartVCondition.
 */
using System.Collections.Generic;

public class Level103 : FindBearsLevelSettings
{
	public Level103()
	{
		SpawnSet = SpawnSet5Colors;

		// Positions (3,3) and (7,3) each get size S1x2, and (5,5) gets size S2x4.
		List<FrozenBear> frozenBears = new List<FrozenBear>
		{
			new FrozenBear(new GamePosition(3, 3), HiddenObjectSize.S1x2),
			new FrozenBear(new GamePosition(7, 3), HiddenObjectSize.S1x2),
			new FrozenBear(new GamePosition(5, 5), HiddenObjectSize.S2x4)
		};

		MaxMoves = 20;
		VictoryCondition = new FindBearsCondition(frozenBears);
		DefineStarsScore(300, 2000, 3000);

		// Every CandyMatrix entry is Def. The brick matrix mixes Reg, Bhb, Fro2 and Ho2Fr2 across
		// nine rows of nine.
		LevelPart mainLevelPart = new LevelPart
		{
			Width = 9, Height = 9, InitialPos = new UnityEngine.Vector3(0,0,0),
			BrickMatrix = new BT[,]
				{
					{BT.Reg, BT.Reg, BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Bhb, BT.Reg, BT.Reg},
					{BT.Reg, BT.Reg, BT.Bhb, BT.Fro2,BT.Fro2,BT.Fro2,BT.Bhb, BT.Reg, BT.Reg},
					{BT.Reg, BT.Reg, BT.Fro2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Reg, BT.Reg, BT.Reg},
					{BT.Reg, BT.Reg, BT.Ho2Fr2,BT.Fro2,BT.Fro2,BT.Fro2,BT.Ho2Fr2,BT.Reg, BT.Reg},
					{BT.Reg, BT.Ho2Fr2,BT.Fro2,BT.Ho2Fr2,BT.Reg, BT.Ho2Fr2,BT.Fro2,BT.Ho2Fr2,BT.Reg},
					{BT.Reg, BT.Ho2Fr2,BT.Fro2,BT.Ho2Fr2,BT.Reg, BT.Ho2Fr2,BT.Fro2,BT.Ho2Fr2,BT.Reg},
					{BT.Reg, BT.Ho2Fr2,BT.Fro2,BT.Ho2Fr2,BT.Reg, BT.Ho2Fr2,BT.Fro2,BT.Ho2Fr2,BT.Reg},
					{BT.Reg, BT.Reg, BT.Ho2Fr2,BT.Reg, BT.Reg, BT.Reg, BT.Ho2Fr2,BT.Reg, BT.Reg},
					{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg}
				},
			PartVCondition = VictoryCondition,
			CandyMatrix = new CandyInfo[,]
				{
					{Def, Def, Def, Def, Def, Def, Def, Def, Def},
					{Def, Def, Def, Def, Def, Def, Def, Def, Def},
					{Def, Def, Def, Def, Def, Def, Def, Def, Def},
					{Def, Def, Def, Def, Def, Def, Def, Def, Def},
					{Def, Def, Def, Def, Def, Def, Def, Def, Def},
					{Def, Def, Def, Def, Def, Def, Def, Def, Def},
					{Def, Def, Def, Def, Def, Def, Def, Def, Def},
					{Def, Def, Def, Def, Def, Def, Def, Def, Def},
					{Def, Def, Def, Def, Def, Def, Def, Def, Def}
				}
		};
		// This is the only part added, and no LevelRegions or ViewLevelRegions are attached to it.
		LevelParts.Add(mainLevelPart);
	}
}
