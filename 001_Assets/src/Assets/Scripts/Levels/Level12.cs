/*
 * Builds a three-part level. The constructor first sets the move limit, the level-wide
 * PullBearsCondition(3) and the star scores. It then creates three LevelPart objects, each with
 * its own size, bear target cells, brick and candy grids, and a part condition of 1, 2 or 3. Once
 * all three parts exist, it gives each one its soda positions and appends the parts to LevelParts
 * in play order.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Medium PullBears level part 2
/// </summary>
public class Level12 : PullBearsLevelSettings
{
  /// <summary>
  /// Initializes a new instance of the <see cref="Level12"/> class.
  /// </summary>
  public Level12()
  {
    MaxMoves = 19;
    VictoryCondition = new PullBearsCondition(3);
    DefineStarsScore(600, 1200, 1800); // for some reason stars have to be passed before level parts are initialized

    // First part, placed at Vector3.zero. Both of its matrices have Height (6) rows of Width (5)
    // entries, with the first index as the row. The five target cells cover x = 1 to 5 at y = 5,
    // and the CandyMatrix holds a single Bea at row 3, column 2.
    LevelPart tutorialStep1 = new LevelPart()
    {
      Width = 5,
      Height = 6,
      InitialPos = Vector3.zero,
      BearTargetCells = new List<GamePosition>()
    {
      new GamePosition(1, 5),
      new GamePosition(2, 5),
      new GamePosition(3, 5),
      new GamePosition(4, 5),
      new GamePosition(5, 5),
    },
      BrickMatrix = new BT[,]
      {
      {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
      {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
      {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
      {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
      {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
      {BT.Hb , BT.Reg, BT.Reg, BT.Reg, BT.Hb },
      },
      PartVCondition = new PullBearsCondition(1),
      CandyMatrix = new CandyInfo[,]
{
{Def, Def, Def, Def, Def},
{Def, Def, Def, Def, Def},
{Def, Def, Def, Def, Def},
{Def, Def, Bea, Def, Def},
{Def, Def, Def, Def, Def},
{Def, Def, Def, Def, Def},
}
    };

    // Second part, which starts at LevelParts.RightPos instead of the origin. Its grids are 7 rows
    // by 5 columns, its three target cells take x = 2 to 4, and its only Bea sits in the last row
    // at column 2.
    LevelPart tStep2 = new LevelPart()
    {
      Width = 5,
      Height = 7,
      InitialPos = LevelParts.RightPos,
      BearTargetCells = new List<GamePosition>()
    {
      new GamePosition(2, 5),
      new GamePosition(3, 5),
      new GamePosition(4, 5),
    },
      BrickMatrix = new BT[,]
      {
      {BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Bhb},
      {BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Bhb},
      {BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Bhb},
      {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
      {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
      {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
      {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
      },
      PartVCondition = new PullBearsCondition(2),
      CandyMatrix = new CandyInfo[,]
{
{Def, Def, Def, Def, Def},
{Def, Def, Def, Def, Def},
{Def, Def, Def, Def, Def},
{Def, Def, Def, Def, Def},
{Def, Def, Def, Def, Def},
{Def, Def, Def, Def, Def},
{Def, Def, Bea, Def, Def},
}
    };

    // Third part, 7 by 7, with target cells x = 1 to 7 at y = 6 and one Bea at row 5, column 3.
    // Its part condition of 3 equals the count in the level-wide VictoryCondition.
    LevelPart tStep3 = new LevelPart()
    {
      Width = 7,
      Height = 7,
      InitialPos = LevelParts.RightPos,
      BearTargetCells = new List<GamePosition>()
    {
      new GamePosition(1, 6),
      new GamePosition(2, 6),
      new GamePosition(3, 6),
      new GamePosition(4, 6),
      new GamePosition(5, 6),
      new GamePosition(6, 6),
      new GamePosition(7, 6),
    },
      BrickMatrix = new BT[,]
      {
      {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
      {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
      {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
      {BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb},
      {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
      {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
      {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
      },
      PartVCondition = new PullBearsCondition(3),
      CandyMatrix = new CandyInfo[,]
{
{Def, Def, Def, Def, Def, Def, Def},
{Def, Def, Def, Def, Def, Def, Def},
{Def, Def, Def, Def, Def, Def, Def},
{Def, Def, Def, Def, Def, Def, Def},
{Def, Def, Def, Def, Def, Def, Def},
{Def, Def, Def, Bea, Def, Def, Def},
{Def, Def, Def, Def, Def, Def, Def},
}
    };

    // These lines come after the initializers because they read each part's Width and Height. All
    // three parts pass the same trailing arguments 1, -1, 1.
    tutorialStep1.InitialSodaPositions = new InitialSodaPositions(tutorialStep1.Width, tutorialStep1.Height, 1, -1, 1);
    tStep2.InitialSodaPositions = new InitialSodaPositions(tStep2.Width, tStep2.Height, 1, -1, 1);
    tStep3.InitialSodaPositions = new InitialSodaPositions(tStep3.Width, tStep3.Height, 1, -1, 1);

    LevelParts.Add(tutorialStep1);
    LevelParts.Add(tStep2);
    LevelParts.Add(tStep3);
  }
}
