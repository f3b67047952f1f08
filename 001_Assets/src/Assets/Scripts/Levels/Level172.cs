/*
 * Sets up a bear-pulling level on one tall part, 8 cells wide and 24 high, with five spawn
 * colours, 36 moves and stars at 400, 4500 and 6500. The candy matrix places three Bea cells, in
 * rows 7, 14 and 22, matching the 3 passed to both PullBearsCondition objects. BearTargetCells
 * lists one target in every column at y 22. The open area shifts as the board goes down: column 7
 * is Bhb for rows 0 to 7, columns 0 to 2 for rows 8 to 15, and column 0 alone for rows 16 to 23.
 */
using UnityEngine;
using System.Collections.Generic;

public class Level172 : PullBearsLevelSettings
{
	public Level172()
	{
		SpawnSet = SpawnSet5Colors;
		MaxMoves = 36;
		DefineStarsScore(400, 4500, 6500);

		// This is the level's condition. PartVCondition below gets its own PullBearsCondition(3)
		// rather than this object, so changing the bear count means editing both.
		VictoryCondition = new PullBearsCondition(3);

		// In row 3, the B2Ye, B2Re and B2Gr candies sit on the three Hon2 bricks at columns 0, 1
		// and 6. In row 12, B2Or, B2Bl and B2Re sit on Hon1 bricks.
		var levelPart = new LevelPart()
		{
			Width = 8,
			Height = 24,
			InitialPos = Vector3.zero,
			BearTargetCells = new List<GamePosition>()
			{
				new GamePosition(1,22),
				new GamePosition(2,22),
				new GamePosition(3,22),
				new GamePosition(4,22),
				new GamePosition(5,22),
				new GamePosition(6,22),
				new GamePosition(7,22),
				new GamePosition(8,22)
			},
			BrickMatrix = new BT[,]
			{
				// 0   1    2     3     4     5     6     7
                {BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Bhb},
                {BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Bhb},
                {BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Bhb},
                {BT.Hon2, BT.Hon2,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg, BT.Hon2, BT.Bhb},
                {BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Bhb},
                {BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Bhb},
                {BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Bhb},
                {BT.Reg,  BT.Reg,  BT.Reg,  BT.Hon1,  BT.Reg, BT.Hon1,  BT.Reg,  BT.Bhb},
                {BT.Bhb,  BT.Bhb, BT.Bhb,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg},
                {BT.Bhb,  BT.Bhb, BT.Bhb,  BT.Reg, BT.Hon1, BT.Hon1, BT.Hon1,  BT.Reg},
                {BT.Bhb,  BT.Bhb, BT.Bhb,  BT.Reg, BT.Hon1, BT.Hon1, BT.Hon1,  BT.Reg},
                {BT.Bhb,  BT.Bhb, BT.Bhb,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg},
                {BT.Bhb,  BT.Bhb, BT.Bhb, BT.Hon1,  BT.Hon1, BT.Hon1, BT.Hon1, BT.Hon1},
                {BT.Bhb,  BT.Bhb, BT.Bhb, BT.Hon2,  BT.Hon2, BT.Hon2, BT.Hon2, BT.Hon2},
                {BT.Bhb,  BT.Bhb, BT.Bhb,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg},
                {BT.Bhb,  BT.Bhb, BT.Bhb,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg},
				{BT.Bhb,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg, BT.Hon1,  BT.Reg,  BT.Reg},
                {BT.Bhb,  BT.Reg,  BT.Reg,  BT.Reg, BT.Hon1,  BT.Reg, BT.Hon1,  BT.Reg},
                {BT.Bhb,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg, BT.Hon2,  BT.Reg,  BT.Reg},
                {BT.Bhb,  BT.Reg,  BT.Reg,  BT.Reg, BT.Hon2, BT.Hon2, BT.Hon2,  BT.Reg},
                {BT.Bhb, BT.Hon1, BT.Hon1, BT.Hon2, BT.Hon2, BT.Hon2, BT.Hon2, BT.Hon2},
                {BT.Bhb,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg},
                {BT.Bhb,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg},
                {BT.Bhb,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg}
			},
			PartVCondition = new PullBearsCondition(3),
			CandyMatrix = new CandyInfo[,]
			{
				{Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Swr, Swr, Swr, Swr, Swr, Def, Def},
				{Swr, Def, Def, Def, Def, Def, Swr, Def},
				{B2Ye, B2Re, Swr, Def, Swr, Def, B2Gr, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def},
				{Swr, Def, Def, Def, Def, Def, Swr, Def},
				{Def, Def, Swr, Swr, Swr, Def, Def, Def},
				{Def, Def, Swr, Bea, Swr, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, B2Or, B2Bl, B2Re, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Bea, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Def, Swr, Def, Def},
				{Def, Def, Def, Def, Swr, Def, Swr, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Swr, Swr, Swr, Swr, Swr},
				{Def, Def, Def, Swr, Swr, Swr, Swr, Swr},
				{Def, Def, Def, Def, Def, Def, Def, Def},
				{Def, Def, Def, Def, Bea, Def, Def, Def},
				{Def, Def, Def, Def, Def, Def, Def, Def}
			}
		};
		// This reads levelPart.Width (8 here), so it must run after the initializer. Compared with
		// Level171's call, the second argument is 12 rather than 2.
		levelPart.InitialSodaPositions = new InitialSodaPositions(levelPart.Width, 12, 1, -1, 1);

		LevelParts.Add(levelPart);
	}
}
