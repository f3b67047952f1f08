/*
 * Builds one 9 by 9 CollectChocolateLevelSettings part in its constructor, with a 33-move limit,
 * three score values, a brick layout, an all-Def candy grid and one added spawner. SpawnSet is
 * never assigned here, so the spawner is given whatever value the base class already holds.
 */
using UnityEngine;

public class Level35 : CollectChocolateLevelSettings
{
	public Level35()
	{
		MaxMoves = 33;
		DefineStarsScore(100, 4000, 5500);
		// The top row alternates Bhb and Reg, starting and ending with Bhb, which gives five Bhb.
		// In the last three rows, odd 1-based columns stack Cup3, Cup2 and Reg. Even columns stack
		// Cup4, Cho and Cup, so the four Cho cells are columns 2, 4, 6 and 8 of row 8.
		// PartVCondition reads the inherited VictoryCondition as it stands at this point.
		LevelPart levelPart1 = new LevelPart()
		{
			Width = 9,
			Height = 9,
			InitialPos = Vector3.zero,
			BrickMatrix = new BT[9,9]
			{
			{BT.Bhb, BT.Reg, BT.Bhb, BT.Reg, BT.Bhb, BT.Reg, BT.Bhb, BT.Reg, BT.Bhb},
			{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
			{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
			{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
			{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
			{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
			{BT.Cup3, BT.Cup4, BT.Cup3, BT.Cup4, BT.Cup3, BT.Cup4, BT.Cup3, BT.Cup4, BT.Cup3},
			{BT.Cup2, BT.Cho, BT.Cup2, BT.Cho, BT.Cup2, BT.Cho, BT.Cup2, BT.Cho, BT.Cup2},
			{BT.Reg, BT.Cup, BT.Reg, BT.Cup, BT.Reg, BT.Cup, BT.Reg, BT.Cup, BT.Reg}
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
				{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
				{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
				{LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def}
			}
		};
		// Adds a spawner at (5, 8), the middle x of 1 to 9, given the current SpawnSet and the
		// fixed arguments None, None, 1, -1 and null. It is attached before the part is added to
		// LevelParts.
		levelPart1.Spawners.Add(new Spawner(new GamePosition(5, 8), SpawnSet, SpawnerType.None, Dir.None, 1, -1, null));
		LevelParts.Add(levelPart1);
	}
}
