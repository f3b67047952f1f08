/*
 * Sets up a 9-by-9 PopTheBottlesLevelSettings level with its own six-colour spawn set, 25 moves
 * and a win count of 9. It builds one LevelPart, then attaches soda start positions and two
 * spawners before registering the part.
 */
using UnityEngine;

public class Level65 : PopTheBottlesLevelSettings
{
	public Level65()
	{
		SpawnSet = new[] { Red, Grn, Orn, Blu, Yel, Pur };
		MaxMoves = 25;
		// This is assigned before the LevelPart initializer because PartVCondition reads
		// VictoryCondition there. Moving this line below would hand the part the base class's
		// earlier value.
		VictoryCondition = new PopTheBottlesCondition(9);
		DefineStarsScore(200, 500, 1100);
		
		LevelPart levelPart;
		levelPart = new LevelPart
		{
			Width = 9,
			Height = 9,
			InitialPos = Vector3.zero,			
		BrickMatrix = new[,] {
		{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg,},
		{BT.Reg, BT.Cag, BT.Reg, BT.Cag, BT.Reg, BT.Cag, BT.Reg, BT.Cag, BT.Reg,},
		{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg,},
		{BT.Reg, BT.Cag, BT.Reg, BT.Cag, BT.Reg, BT.Cag, BT.Reg, BT.Cag, BT.Reg,},
		{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg,},
		{BT.Cup2, BT.Cup2, BT.Cup2, BT.Reg, BT.Reg, BT.Reg, BT.Cup2, BT.Cup2, BT.Cup2,},
		{BT.Bhb, BT.Bhb, BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Bhb, BT.Bhb, BT.Bhb,},
		{BT.Bhb, BT.Reg, BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Bhb, BT.Reg, BT.Bhb,},
		{BT.Bhb, BT.Reg, BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Bhb, BT.Reg, BT.Bhb,}},
			PartVCondition = VictoryCondition,
			
		CandyMatrix = new[,] { 
		{Def, Def, Def, Def, Def, Def, Def, Def, Def},
		{Def, FRe, Def, FBl, Def, FOr, Def, FGr, Def},
		{Def, Def, Def, Def, Def, Def, Def, Def, Def},
		{Def, FGr, Def, FOr, Def, FBl, Def, FRe, Def},
		{Def, Def, Def, Def, Def, Def, Def, Def, Def},
		{Def, Def, Def, Def, Def, Def, Def, Def, Def},
		{Def, Def, Def, Def, Def, Def, Def, Def, Def},
		{Def, Def, Def, Def, Def, Def, Def, Def, Def},
		{Def, BGr, Def, Def, Def, Def, Def, BRe, Def},},
			
		};
		
		// This is built after the initializer because it needs levelPart.Width, which is 9 here.
		levelPart.InitialSodaPositions = new InitialSodaPositions(levelPart.Width, 0, 1, -1, 1);
		// There are two spawners, at x 2 and x 8, each with the same six B-prefixed candies,
		// SpawnerType.None and Dir.None. They go into Spawners before LevelParts.Add, so the
		// registered part already carries them.
		levelPart.Spawners.Add(new Spawner(new GamePosition(2, 1), new[] { BBl, BRe, BGr, BOr, BYe, BPu }, SpawnerType.None, Dir.None));
		levelPart.Spawners.Add(new Spawner(new GamePosition(8, 1), new[] { BBl, BRe, BGr, BOr, BYe, BPu }, SpawnerType.None, Dir.None));
		LevelParts.Add(levelPart);
	}
}
