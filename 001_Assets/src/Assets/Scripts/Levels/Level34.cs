/*
 * Defines a single-part CollectChocolateLevelSettings level in its constructor. It uses the
 * five-colour spawn set, a 21-move limit and three score values, then builds one part 9 wide and 8
 * high whose candy grid is all Def. The board's content therefore comes from the brick layout
 * alone.
 */
using UnityEngine;

public class Level34 : CollectChocolateLevelSettings
{
	public Level34()
	{
		SpawnSet = SpawnSet5Colors;
		MaxMoves = 21;
		// Ascending score values; the first, 100, sits far below the other two (7500, 9000).
		DefineStarsScore(100, 7500, 9000);
		// Brick rows from the top: Bhb in the two top corners, three plain rows, a Fro2 row and
		// then a Cup3 row over columns 2 to 8, then two full rows of Cho. PartVCondition reads the
		// inherited VictoryCondition, which this constructor never assigns, so the part gets
		// whatever the base class holds at this point.
		LevelPart levelPart1 = new LevelPart()
		{
			Width = 9,
			Height = 8,
			InitialPos = Vector3.zero,
			BrickMatrix = new BT[8,9]
			{
				{BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb},
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Reg},
				{BT.Reg, BT.Cup3, BT.Cup3, BT.Cup3, BT.Cup3, BT.Cup3, BT.Cup3, BT.Cup3, BT.Reg},
				{BT.Cho, BT.Cho, BT.Cho, BT.Cho, BT.Cho, BT.Cho, BT.Cho, BT.Cho, BT.Cho},
				{BT.Cho, BT.Cho, BT.Cho, BT.Cho, BT.Cho, BT.Cho, BT.Cho, BT.Cho, BT.Cho}
			},
			PartVCondition = VictoryCondition,
			CandyMatrix = new CandyInfo[8,9]
			{
				{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
				{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
				{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
				{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
				{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
				{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
				{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
				{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def}
			}
		};

		LevelParts.Add(levelPart1);
	}
}
