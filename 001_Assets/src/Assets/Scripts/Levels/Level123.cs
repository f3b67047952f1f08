/*
 * Sets up a one-part FindBears level with SpawnSet6Colors and 32 moves. Four FrozenBear entries
 * seed its FindBearsCondition. The single 9 by 9 part takes that same VictoryCondition value and
 * is appended to LevelParts.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Medium FindBears level.
/// </summary>
public class Level123 : FindBearsLevelSettings
{
  /// <summary>
  /// Initializes a new instance of the <see cref="Level123"/> class.
  /// </summary>
  public Level123()
  {
    SpawnSet = SpawnSet6Colors;
    // The bears have sizes S2x4 at (2, 2), S3x6 at (5, 4), S2x1 at (8, 2) and S1x2 at (8, 7). This
    // list has to exist before FindBearsCondition is constructed from it on the line below.
    List<FrozenBear> frozenBearsInit = new List<FrozenBear>()
    {
      new FrozenBear(new GamePosition(2, 2), HiddenObjectSize.S2x4),
      new FrozenBear(new GamePosition(5, 4), HiddenObjectSize.S3x6),
      new FrozenBear(new GamePosition(8, 2), HiddenObjectSize.S2x1),
      new FrozenBear(new GamePosition(8, 7), HiddenObjectSize.S1x2)
    };

    MaxMoves = 32;
    VictoryCondition = new FindBearsCondition(frozenBearsInit);
    DefineStarsScore(1000, 8000, 10000); // for some reason stars have to be passed before level parts are initialized

    // Unlike the other levels here, this CandyMatrix is filled with Emp rather than Def. Fro and
    // Fro2 fill most of rows 0 to 7, with Reg cells at the top corners and in the bottom row. Bhb
    // cells form a block in the lower right and also appear in row 8.
    LevelPart tutPart = new LevelPart()
    {
      Width = 9,
      Height = 9,
      InitialPos = Vector3.zero,
      BrickMatrix = new BT[,]
      {
        {BT.Reg, BT.Fro , BT.Fro , BT.Fro , BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro , BT.Reg },
        {BT.Reg, BT.Fro , BT.Fro , BT.Fro , BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Reg },
        {BT.Fro, BT.Fro , BT.Fro , BT.Fro , BT.Fro2, BT.Fro2, BT.Fro , BT.Fro2, BT.Fro },

        {BT.Fro , BT.Fro , BT.Fro2 , BT.Fro , BT.Fro2 , BT.Fro2 , BT.Fro2 , BT.Fro2 , BT.Fro },
        {BT.Fro , BT.Fro2 , BT.Fro2 , BT.Fro , BT.Fro2 , BT.Fro2 , BT.Fro2 , BT.Fro2 , BT.Fro },
        {BT.Fro , BT.Fro2 , BT.Fro2 , BT.Fro , BT.Fro2 , BT.Fro2 , BT.Fro2 , BT.Fro2 , BT.Fro },

        {BT.Fro , BT.Fro2, BT.Fro2, BT.Fro , BT.Fro2, BT.Fro2, BT.Bhb , BT.Bhb , BT.Bhb },
        {BT.Fro , BT.Fro2, BT.Fro2, BT.Fro , BT.Fro , BT.Fro , BT.Bhb , BT.Fro2, BT.Fro2},

        {BT.Reg, BT.Reg , BT.Bhb , BT.Bhb , BT.Reg , BT.Reg , BT.Bhb , BT.Bhb , BT.Bhb },
      },
      PartVCondition = VictoryCondition,
      CandyMatrix = new CandyInfo[,]
{
{Emp, Emp, Emp, Emp, Emp, Emp, Emp, Emp, Emp},
{Emp, Emp, Emp, Emp, Emp, Emp, Emp, Emp, Emp},
{Emp, Emp, Emp, Emp, Emp, Emp, Emp, Emp, Emp},
{Emp, Emp, Emp, Emp, Emp, Emp, Emp, Emp, Emp},
{Emp, Emp, Emp, Emp, Emp, Emp, Emp, Emp, Emp},
{Emp, Emp, Emp, Emp, Emp, Emp, Emp, Emp, Emp},
{Emp, Emp, Emp, Emp, Emp, Emp, Emp, Emp, Emp},
{Emp, Emp, Emp, Emp, Emp, Emp, Emp, Emp, Emp},
{Emp, Emp, Emp, Emp, Emp, Emp, Emp, Emp, Emp},
}
    };

    LevelParts.Add(tutPart);
  }
}
