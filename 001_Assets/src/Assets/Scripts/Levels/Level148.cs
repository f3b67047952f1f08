/*
 * Sets up one PullBearsLevelSettings level on a board 9 wide and 18 high, with 36 moves, three
 * ascending star scores and a PullBearsCondition of 3. No SpawnSet is assigned, so it keeps
 * whatever the base settings provide. One part carries bear target cells, brick and candy layouts,
 * soda start positions and two view regions, then is appended to LevelParts.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Adds no members of its own. All level data is assigned in the constructor.
/// </summary>
public class Level148 : PullBearsLevelSettings
{
    /// <summary>
    /// Statements run top to bottom. The final four need part1 to exist, so they come after its
    /// initializer.
    /// </summary>
    public Level148()
    {
        // initial level settings
        MaxMoves = 36;
      
        DefineStarsScore(500, 1000, 2000);
        // The 3 equals the three Bea entries on the last literal row of CandyMatrix, at columns 3,
        // 5 and 7. The existing note says that list runs from the last row to the first, so that
        // written-last row is row 1. BearTargetCells fixes its second argument at 17, the second
        // literal row, which holds Hon1 bricks in those same columns 3, 5 and 7. Hon1 to Hon4
        // bricks and two Cag cells fill rows 7 to 17 except row 10. Rows 1 to 6 and 18 are plain
        // Reg. PartVCondition below is a separate PullBearsCondition(3) object.
        VictoryCondition = new PullBearsCondition(3);
        
        // level parts
        LevelPart part1 = new LevelPart
        {
            Width = 9,
            Height = 18,
            InitialPos = new Vector3(0, 0, 0),

            BearTargetCells = new List<GamePosition>
            {
                new GamePosition(1, 17),
                new GamePosition(2, 17),
                new GamePosition(3, 17),
                new GamePosition(4, 17),
                new GamePosition(5, 17),
                new GamePosition(6, 17),
                new GamePosition(7, 17),
                new GamePosition(8, 17),
                new GamePosition(9, 17),
            },
            
            BrickMatrix = new BT[,]
			{
                {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
                {BT.Reg, BT.Reg, BT.Hon1,BT.Reg, BT.Hon1,BT.Reg, BT.Hon1,BT.Reg, BT.Reg},
                {BT.Reg, BT.Reg, BT.Hon2,BT.Reg, BT.Reg, BT.Reg, BT.Hon2,BT.Reg, BT.Reg},
                {BT.Reg, BT.Reg, BT.Reg, BT.Hon2,BT.Reg, BT.Hon2,BT.Reg, BT.Reg, BT.Reg},
                {BT.Reg, BT.Reg, BT.Reg, BT.Hon2,BT.Hon2,BT.Hon2,BT.Reg, BT.Reg, BT.Reg},
                {BT.Reg, BT.Hon4,BT.Reg, BT.Hon2,BT.Reg, BT.Hon2,BT.Reg, BT.Hon4,BT.Reg},
                {BT.Hon1,BT.Cag, BT.Hon3,BT.Hon3,BT.Hon4, BT.Hon3,BT.Hon3,BT.Cag, BT.Hon1},
                {BT.Reg, BT.Hon2,BT.Hon2,BT.Hon2,BT.Hon3, BT.Hon2,BT.Hon2,BT.Hon2,BT.Reg},
                {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
                {BT.Reg, BT.Reg, BT.Hon1,BT.Reg, BT.Hon1,BT.Reg, BT.Hon1,BT.Reg, BT.Reg},
                {BT.Reg,BT.Hon1, BT.Reg, BT.Hon2,BT.Reg, BT.Hon2,BT.Reg, BT.Hon1,BT.Reg},
                {BT.Reg, BT.Reg, BT.Hon1,BT.Reg, BT.Hon3,BT.Reg, BT.Hon1,BT.Reg, BT.Reg},
                {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
                {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
                {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
                {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
                {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
                {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg}
			},

            PartVCondition = new PullBearsCondition(3),
            // list goes from last row to the frist row
            CandyMatrix = new CandyInfo[,]
			{
                {LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
                {LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.FRe, LevelSettings.Swr, LevelSettings.FOr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
                {LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
                {LevelSettings.Def, LevelSettings.Swr, LevelSettings.Meg, LevelSettings.Def, LevelSettings.FBl, LevelSettings.Def, LevelSettings.Meg, LevelSettings.Swr, LevelSettings.Def},
                {LevelSettings.Def, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.HOr, LevelSettings.Def, LevelSettings.FYe, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Def},
                {LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.B2Gr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
                {LevelSettings.Def, LevelSettings.Def, LevelSettings.B2Bl, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.B2Or, LevelSettings.Def, LevelSettings.Def},
                {LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
                {LevelSettings.Swr, LevelSettings.FGr, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.FOr, LevelSettings.Swr},
                {LevelSettings.Def, LevelSettings.VOr, LevelSettings.Def, LevelSettings.Meg, LevelSettings.Def, LevelSettings.Meg, LevelSettings.Def, LevelSettings.VRe, LevelSettings.Def},
                {LevelSettings.Def, LevelSettings.Def, LevelSettings.B2Ye, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.B2Or, LevelSettings.Def, LevelSettings.Def},
                {LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
                {LevelSettings.Def, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Def},
                {LevelSettings.Swr, LevelSettings.B2Gr, LevelSettings.FBl, LevelSettings.Def, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.VOr, LevelSettings.B2Ye, LevelSettings.Def},
                {LevelSettings.Def, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Swr, LevelSettings.Def},
                {LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
                {LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def, LevelSettings.Def},
                {LevelSettings.Def, LevelSettings.Def, LevelSettings.Bea, LevelSettings.Def, LevelSettings.Bea, LevelSettings.Def, LevelSettings.Bea, LevelSettings.Def, LevelSettings.Def}
			}
        };

        // This is set after the initializer because it reads part1.Width, 9 here. The second
        // argument is 3.
        part1.InitialSodaPositions = new InitialSodaPositions(part1.Width, 3, 1, -1, 1);

        // The first view region starts at GamePosition(1, 1) with a BearTargetCondition(3) and the
        // value 9. Adding them, 1 + 9 = 10, which is where the next region's second argument
        // starts.
        part1.ViewLevelRegions.Add(new LevelRegion(new GamePosition(1, 1), new BearTargetCondition(3), 9));
        // The second region starts at (1, 10) with PullBearsCondition(1) and the value 7. Adding
        // them, 10 + 7 = 17, which equals the second argument of every bear target cell. The
        // regions are added in this order.
        part1.ViewLevelRegions.Add(new LevelRegion(new GamePosition(1, 10), new PullBearsCondition(1), 7));
        // The part is appended only after its soda positions and both view regions are attached.
        LevelParts.Add(part1);
    }

}
