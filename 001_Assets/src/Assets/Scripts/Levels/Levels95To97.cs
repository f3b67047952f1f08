/*
 * Defines three bear-pulling levels, 95, 96 and 97, each a constructor that sets moves, score
 * thresholds and a level-wide PullBearsCondition. Each then builds one 9 by 9 part with the same
 * nine bear target cells, its own brick and candy layouts and a separate part-level
 * PullBearsCondition. After the initializer, each part gets InitialSodaPositions derived from its
 * Width and is added to LevelParts. Levels 96 and 97 also replace the spawn set, while level 95
 * keeps whatever the base constructor left.
 */
using UnityEngine;
using System.Collections.Generic;

//levels: 95 - 96 - 97
public class Level95 : PullBearsLevelSettings
{
    public Level95()
        : base()
    {
        MaxMoves = 32;
        DefineStarsScore(300, 3000, 4000);
        // The level condition receives 3, matching the three Bea entries in the candy matrix's
        // last row, while the part gets its own PullBearsCondition(1) instance rather than sharing
        // this one.
        VictoryCondition = new PullBearsCondition(3);
        {
            // Positions in this file run from 1 to 9 for a width and height of 9, so the
            // BearTargetCells list covers every first coordinate at second coordinate 9, the top
            // end of that range.
            LevelPart firstPat = new LevelPart
            {
                Width = 9, Height = 9, InitialPos = Vector3.zero,
                BearTargetCells = new List<GamePosition> { new GamePosition(1, 9), new GamePosition(2, 9), new GamePosition(3, 9), new GamePosition(4, 9), new GamePosition(5, 9), new GamePosition(6, 9), new GamePosition(7, 9), new GamePosition(8, 9), new GamePosition(9, 9) },
                BrickMatrix = new[,]
                {
                    { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                    { BT.Hon2, BT.Reg, BT.Hon2, BT.Hon2, BT.Reg, BT.Hon2, BT.Hon2, BT.Reg, BT.Hon2 },
                    { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Hon2, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                    { BT.Reg, BT.Reg, BT.Reg, BT.Hon2, BT.Reg, BT.Hon2, BT.Reg, BT.Reg, BT.Reg },
                    { BT.Hon2, BT.Hon1, BT.Hon2, BT.Hon1, BT.Hon1, BT.Hon1, BT.Hon2, BT.Hon1, BT.Hon2 },
                    { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                    { BT.Reg, BT.Reg, BT.Reg, BT.Hon2, BT.Reg, BT.Hon2, BT.Reg, BT.Reg, BT.Reg },
                    { BT.Hon1, BT.Hon1, BT.Hon1, BT.Hon1, BT.Hon2, BT.Hon1, BT.Hon1, BT.Hon1, BT.Hon1 },
                    { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                },
				PartVCondition = new PullBearsCondition(1),
                CandyMatrix = new[,]
				{
        			{Def , Def, Def , Def, Def , Def,  Def , Def, Def},
        			{Def , B2Pu, Def , Def, Def , Def,  Def , B2Ye, Def},
					{Def , Def, Def , Def, Def , Def,  Def, Def, Def},
					{Def , Def, Def , Def, B2Bl , Def,  Def, Def, Def},
					{Def , Def, Def , Def, Def , Def,  Def, Def, Def},
					{Def , Def, Def , Def, Def , Def,  Def, Def, Def},
					{Def , Def, BBl , Def, Def , Def,  BRe, Def, Def},
					{Def , Def, Def , Def, Def , Def,  Def, Def, Def},
					{Def , Bea, Def , Def, Bea , Def,  Def, Bea, Def},
                }
            };
            // Built after the initializer because it reads firstPat.Width, which the initializer
            // sets to 9; the remaining four arguments are the same in all three levels.
            firstPat.InitialSodaPositions = new InitialSodaPositions(firstPat.Width, 1, 1, -1, 1);
            LevelParts.Add(firstPat);
        }
    }
}

//96 Steps
public class Level96 : PullBearsLevelSettings
{
    /// <summary>
    /// Level 96 follows the same construction order as level 95: settings first, then the part,
    /// then soda positions, then registration.
    /// </summary>
    public Level96()
        : base()
    {
        // Replaces the inherited spawn set with a five-entry array built from the base class's
        // color members.
        SpawnSet = new[] { Grn, Orn, Blu, Yel, Pur };
        MaxMoves = 22;
        DefineStarsScore(300, 3000, 3500);
        // The argument 2 equals the count of Bea entries in this level's candy matrix, both of
        // which are in its last row.
        VictoryCondition = new PullBearsCondition(2);
        {
            // Same 9 by 9 size and the same nine target cells as level 95; besides the settings
            // above, only the brick and candy layouts differ.
            LevelPart firstPat = new LevelPart
            {
                Width = 9, Height = 9, InitialPos = Vector3.zero,
                BearTargetCells = new List<GamePosition> { new GamePosition(1, 9), new GamePosition(2, 9), new GamePosition(3, 9), new GamePosition(4, 9), new GamePosition(5, 9), new GamePosition(6, 9), new GamePosition(7, 9), new GamePosition(8, 9), new GamePosition(9, 9) },
                BrickMatrix = new[,]
                {
                    { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                    { BT.Reg, BT.Reg, BT.Hon2, BT.Hon2, BT.Hon1, BT.Hon2, BT.Hon2, BT.Reg, BT.Reg },
                    { BT.Hon2, BT.Reg, BT.Hon1, BT.Reg, BT.Hon1, BT.Reg, BT.Hon1, BT.Reg, BT.Hon2 },
                    { BT.Reg, BT.Hon1, BT.Hon1, BT.Hon1, BT.Hon1, BT.Hon1, BT.Hon1, BT.Hon1, BT.Reg },
                    { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                    { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                    { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                    { BT.Hon1, BT.Hon1, BT.Hon1, BT.Hon1, BT.Hon1, BT.Hon1, BT.Hon1, BT.Hon1, BT.Hon1 },
                    { BT.Hon1, BT.Reg, BT.Hon1, BT.Hon1, BT.Reg, BT.Hon1, BT.Hon1, BT.Reg, BT.Hon1 },
                },
				PartVCondition = new PullBearsCondition(1),
                CandyMatrix = new[,]
				{
        			{Def , Def, Def , Def, Def , Def,  Def , Def, Def},
        			{Def , Def, Def , Def, Def , Def,  Def , Def, Def},
					{Def , Def, Def , B2Ye, Def , B2Gr,  Def, Def, Def},
					{Def , FYe, Def , Def, Def , Def,  Def, FGr, Def},
					{Def , Def, Def , Def, Def , Def,  Def, Def, Def},
					{Def , Def, Def , Def, Def , Def,  Def, Def, Def},
					{BPu , Def, Def , Def, Def , Def,  Def, Def, BBl},
					{Def , Def, Def , Def, Def , Def,  Def, Def, Def},
					{BBl , Bea, FPu , Def, Def , Def,  HYe, Bea, BGr},
                }
            };
            // Same soda setup as level 95, again reading Width after the part is initialized.
            firstPat.InitialSodaPositions = new InitialSodaPositions(firstPat.Width, 1, 1, -1, 1);
            LevelParts.Add(firstPat);
        }
    }
}

//97 Go cuckoo!
public class Level97 : PullBearsLevelSettings
{
    public Level97()
        : base()
    {
        // Same five entries as level 96, given as a fresh array rather than shared.
        SpawnSet = new[] { Grn, Orn, Blu, Yel, Pur };
        MaxMoves = 18;
        DefineStarsScore(300, 3000, 3500);
        // 3 matches the three Bea entries in the last candy row, at its first, fifth and ninth
        // entries.
        VictoryCondition = new PullBearsCondition(3);
        {
            // The brick matrix uses only Reg, Hon1 and Hon2, and its last two rows hold only
            // BT.Reg.
            LevelPart firstPat = new LevelPart
            {
                Width = 9, Height = 9, InitialPos = Vector3.zero,
                BearTargetCells = new List<GamePosition> { new GamePosition(1, 9), new GamePosition(2, 9), new GamePosition(3, 9), new GamePosition(4, 9), new GamePosition(5, 9), new GamePosition(6, 9), new GamePosition(7, 9), new GamePosition(8, 9), new GamePosition(9, 9) },
                BrickMatrix = new[,]
                {
                    { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                    { BT.Reg, BT.Reg, BT.Hon1, BT.Hon1, BT.Reg, BT.Hon1, BT.Hon1, BT.Reg, BT.Reg },
                    { BT.Reg, BT.Hon1, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Hon1, BT.Reg },
                    { BT.Reg, BT.Reg, BT.Hon1, BT.Reg, BT.Reg, BT.Reg, BT.Hon1, BT.Reg, BT.Reg },
                    { BT.Hon1, BT.Reg, BT.Reg, BT.Reg, BT.Hon1, BT.Reg, BT.Reg, BT.Reg, BT.Hon1 },
                    { BT.Hon2, BT.Hon1, BT.Reg, BT.Hon1, BT.Hon2, BT.Hon1, BT.Reg, BT.Hon1, BT.Hon2 },
                    { BT.Reg, BT.Reg, BT.Reg, BT.Hon1, BT.Reg, BT.Hon1, BT.Reg, BT.Reg, BT.Reg },
                    { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                    { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                },
				PartVCondition = new PullBearsCondition(1),
                CandyMatrix = new[,]
				{
        			{Def , Def, Def , Def, Def , Def,  Def , Def, Def},
        			{Def , Def, Def , Def, Def , Def,  Def , Def, Def},
					{Def , Def, Def , BBl, Def , BGr,  Def, Def, Def},
					{Def , Def, Def , Def, Def , Def,  Def, Def, Def},
					{Def , Def, Def , Def, Def , Def,  Def, Def, Def},
					{Def , Def, Def , Def, Def , Def,  Def, Def, Def},
					{B2Gr , Def, Def , Def, B2Ye , Def,  Def, Def, B2Bl},
					{Def , Def, Def , Def, Def , Def,  Def, Def, Def},
					{Bea , Def, Def , Def, Bea , Def,  Def, Def, Bea},
                }
            };
            // As in the other two levels, this must stay after the initializer so firstPat.Width
            // already holds 9.
            firstPat.InitialSodaPositions = new InitialSodaPositions(firstPat.Width, 1, 1, -1, 1);
            // Adds this constructor's only part.
            LevelParts.Add(firstPat);
        }
    }
}
