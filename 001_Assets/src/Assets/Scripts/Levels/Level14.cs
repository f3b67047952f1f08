/*
 * Builds the PullBearsLevelSettings for one level by setting inherited fields in the constructor:
 * the five-color spawn set, a 40-move limit, a victory condition with count 2 and three ascending
 * score values. It then adds one part, 9 wide and 15 high, with one matrix row per unit of Height
 * and one column per unit of Width. Soda positions are attached to that part last, which can only
 * happen once it is in LevelParts.
 */
using UnityEngine;
using System.Collections.Generic;


public class Level14 : PullBearsLevelSettings
{
	public Level14()
	{
		SpawnSet = SpawnSet5Colors;
		MaxMoves = 40;
		// VictoryCondition gets its own PullBearsCondition instance, and the part below gets a
		// second, separate instance with the same count 2, so changing one object does not change
		// the other.
		VictoryCondition = new PullBearsCondition(2);
		DefineStarsScore(300, 3000, 5000);
		
		// The nine BearTargetCells run x from 1 to 9, all at y 13, one for each of the part's 9
		// columns. The last candy row holds the two Bea entries, at zero-based columns 2 and 6.
		LevelParts.Add(new LevelPart {
			Width = 9,
			Height = 15,
			InitialPos = Vector3.zero,
			
			BearTargetCells = new List<GamePosition> {
				new GamePosition(1, 13),
				new GamePosition(2, 13),
				new GamePosition(3, 13),
				new GamePosition(4, 13),
				new GamePosition(5, 13),
				new GamePosition(6, 13),
				new GamePosition(7, 13),
				new GamePosition(8, 13),
				new GamePosition(9, 13),
			},
			
			BrickMatrix = new BT[,]	{
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Cup, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Cup, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Cup, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Cup, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Cag, BT.Cag, BT.Cag, BT.Cag, BT.Cag, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Cag, BT.Reg, BT.Cag, BT.Reg, BT.Cag, BT.Reg, BT.Reg},
				{BT.Cup, BT.Reg, BT.Cag, BT.Cag, BT.Cag, BT.Cag, BT.Cag, BT.Reg, BT.Cup},
				{BT.Cup, BT.Cup, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Cup, BT.Cup},
				{BT.Cag, BT.Cag, BT.Cag, BT.Cag, BT.Cag, BT.Cag, BT.Cag, BT.Cag, BT.Cag},
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
				{BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
			},
			
			PartVCondition = new PullBearsCondition(2),
			
			CandyMatrix = new CandyInfo[,]	{
				{Def, Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, BRe, Def, BRe, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, BBl, Def, BOr, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, BOr, Def, BBl, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, BRe, Def, BYe, Def, BOr, Def, BYe, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, BRe, Def, BBl, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, BYe, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Bea, Def, Def, Def, Bea, Def, Def}
			},
		});
		
		// Indexes LevelParts, so it has to follow the Add. It reads Width from the part (9 here)
		// rather than repeating the literal, so the two stay in step if the width changes.
		LevelParts[0].InitialSodaPositions = new InitialSodaPositions(LevelParts[0].Width, 2, 1, -1, 1);
	}
}
