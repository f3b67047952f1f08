/*
 * Sets up a one-part FindBears level that uses SpawnSet5Colors. A list of three FrozenBear
 * entries, each a GamePosition plus a HiddenObjectSize, is handed to the level's
 * FindBearsCondition. A single part, 8 wide and 9 tall, then takes that same VictoryCondition
 * value and is added to LevelParts.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Easy FindBears level part
/// </summary>
public class Level120 : FindBearsLevelSettings
{
  /// <summary>
  /// Initializes a new instance of the <see cref="Level120"/> class.
  /// </summary>
  public Level120()
  {
    SpawnSet = SpawnSet5Colors;
    // This list must exist before VictoryCondition is built from it. The bear sizes differ: S4x2
    // at (2, 2), and S1x2 at (6, 2) and at (7, 7).
    List<FrozenBear> frozenBearsInit = new List<FrozenBear>()
    {
      new FrozenBear(new GamePosition(2, 2), HiddenObjectSize.S4x2),
      new FrozenBear(new GamePosition(6, 2), HiddenObjectSize.S1x2),
      new FrozenBear(new GamePosition(7, 7), HiddenObjectSize.S1x2)
    };

    MaxMoves = 30;
    VictoryCondition = new FindBearsCondition(frozenBearsInit);
    DefineStarsScore(100, 4000, 6000); // for some reason stars have to be passed before level parts are initialized

    // PartVCondition reads VictoryCondition while this initializer runs, so the part has to be
    // created after that assignment. Every brick row reads the same from either end, rows 3 to 7
    // hold the Cu5Fr2, Cu4Fr2 and Fro2 cells, and every candy entry is Def.
    LevelPart tutPart = new LevelPart()
    {
      Width = 8,
      Height = 9,
      InitialPos = Vector3.zero,
      BrickMatrix = new BT[,]
      {
        {BT.Fro, BT.Reg, BT.Reg, BT.Fro, BT.Fro, BT.Reg, BT.Reg, BT.Fro},
        {BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro},
        {BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro},

        {BT.Fro , BT.Fro2 , BT.Cu5Fr2, BT.Fro , BT.Fro , BT.Cu5Fr2, BT.Fro2 , BT.Fro },
        {BT.Fro , BT.Cu4Fr2, BT.Fro2 , BT.Cu4Fr2, BT.Cu4Fr2, BT.Fro2 , BT.Cu4Fr2, BT.Fro },
        {BT.Fro , BT.Cu4Fr2, BT.Fro2 , BT.Cu4Fr2, BT.Cu4Fr2, BT.Fro2 , BT.Cu4Fr2, BT.Fro },
        {BT.Fro , BT.Cu4Fr2, BT.Fro2 , BT.Cu4Fr2, BT.Cu4Fr2, BT.Fro2 , BT.Cu4Fr2, BT.Fro },
        {BT.Fro , BT.Fro2 , BT.Cu4Fr2, BT.Fro2 , BT.Fro2 , BT.Cu4Fr2, BT.Fro2 , BT.Fro },

        {BT.Fro , BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro},
      },
      PartVCondition = VictoryCondition,
      CandyMatrix = new CandyInfo[,]
{
{Def, Def, Def, Def, Def, Def, Def, Def},
{Def, Def, Def, Def, Def, Def, Def, Def},
{Def, Def, Def, Def, Def, Def, Def, Def},
{Def, Def, Def, Def, Def, Def, Def, Def},
{Def, Def, Def, Def, Def, Def, Def, Def},
{Def, Def, Def, Def, Def, Def, Def, Def},
{Def, Def, Def, Def, Def, Def, Def, Def},
{Def, Def, Def, Def, Def, Def, Def, Def},
{Def, Def, Def, Def, Def, Def, Def, Def},
}
    };

    LevelParts.Add(tutPart);
  }
}
