/*
 * Builds a pull-bears level with one 9 by 9 part of plain Reg bricks: the five-colour spawn set,
 * 25 moves, PullBearsCondition(3) and stars at 300, 4000 and 6000. Three Bea candies start in the
 * bottom row, the same count passed to the condition. The part lists one target cell in every
 * column, all at height 8. Soda start positions are attached once the part is built.
 */
using System.Collections.Generic;
using UnityEngine;

public class Level22 : PullBearsLevelSettings
{
    public Level22()
    {
        SpawnSet = SpawnSet5Colors;
        MaxMoves = 25;

        // Unlike the find-bears levels, the part below gets its own new PullBearsCondition(3)
        // rather than this same object.
        VictoryCondition = new PullBearsCondition(3);
        DefineStarsScore(300, 4000, 6000);

        // JellyBear.PassedTheRope counts a bear once it is in a target cell's column at that
        // cell's y or higher. With a target at y 8 in each column from 1 to 9, a bear at (5, 8) or
        // (5, 9) counts, while one at (5, 7) does not.
        LevelPart firstPart = new LevelPart
        {
            Width = 9,
            Height = 9,
            InitialPos = Vector3.zero,
            BearTargetCells = new List<GamePosition>
            {
                new GamePosition(1, 8),
                new GamePosition(2, 8),
                new GamePosition(3, 8),
                new GamePosition(4, 8),
                new GamePosition(5, 8),
                new GamePosition(6, 8),
                new GamePosition(7, 8),
                new GamePosition(8, 8),
                new GamePosition(9, 8),
            },
            BrickMatrix = new[,]
            {
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
                { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
            },

            PartVCondition = new PullBearsCondition(3),
            CandyMatrix = new[,]
            {
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, BRe, Def, Def, Def, BBl, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, BGr, Def, Def, BYe, Def, Def, BOr, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Def, BBl, Def, Def, Def, BRe, Def, Def },
                { Def, Def, Def, Def, Def, Def, Def, Def, Def },
                { Def, Bea, Def, Def, Bea, Def, Def, Bea, Def },
            }
        };

        // This reads firstPart.Width, so it has to come after the initializer that sets Width to
        // 9.
        firstPart.InitialSodaPositions = new InitialSodaPositions(firstPart.Width, 2, 1, -1, 1);
        LevelParts.Add(firstPart);
    }
}
