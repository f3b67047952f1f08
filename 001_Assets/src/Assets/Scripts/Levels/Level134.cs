/*
 * Sets up a find-bears level with one 9-by-9 part. A list of five frozen bears, each a position
 * and a HiddenObjectSize, is built first because FindBearsCondition takes it, and the part then
 * shares that condition as its PartVCondition. The candy grid is Def in every cell, and three
 * spawners are added before the part goes into LevelParts. The using directive covers the List of
 * FrozenBear.
 */
using System.Collections.Generic;

public class Level134 : FindBearsLevelSettings
{

  public Level134() {

    // SpawnSet is assigned before the spawners further down, and each spawner receives the value
    // it holds at that point.
    SpawnSet = SpawnSet5Colors;

    List<FrozenBear> bears = new List<FrozenBear> {
      new FrozenBear(new GamePosition(2, 2), HiddenObjectSize.S1x2),
      new FrozenBear(new GamePosition(3, 3), HiddenObjectSize.S2x4),
      new FrozenBear(new GamePosition(5, 5), HiddenObjectSize.S4x2),
      new FrozenBear(new GamePosition(7, 4), HiddenObjectSize.S2x1),
      new FrozenBear(new GamePosition(7, 1), HiddenObjectSize.S1x2),
    };

    MaxMoves = 35;

    VictoryCondition = new FindBearsCondition(bears);

    DefineStarsScore(1000, 5000, 6000);  // 1st star, 2nd star, 3rd star


    // The brick grid is nine rows of nine, matching Width and Height. Most of its cells are Fro,
    // Fro2 or honey-frozen combinations.
    LevelPart part = new LevelPart
    {
      Width = 9, Height = 9, InitialPos = UP.Zero,
      BrickMatrix = new BT [,] {
      {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},

      {BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro, BT.Fro},
      {BT.Fro, BT.Ho5Fr2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Ho5Fr2, BT.Fro},
      {BT.Bhb, BT.Fro2, BT.Ho5Fr2, BT.Ho4Fr2, BT.Ho4Fr2, BT.Ho4Fr2, BT.Ho5Fr2, BT.Fro2, BT.Bhb},
      {BT.Bhb, BT.Ho3Fr2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Fro2, BT.Ho3Fr2, BT.Bhb},
      {BT.Bhb, BT.Fro2, BT.Ho3Fr2, BT.Ho3Fr2, BT.Ho3Fr2, BT.Ho3Fr2, BT.Ho3Fr2, BT.Fro2, BT.Bhb},

      {BT.Fro, BT.Ho3Fr2, BT.Fro2, BT.Fro2, BT.Ho3Fr2, BT.Fro2, BT.Fro2, BT.Ho3Fr2, BT.Fro},
      {BT.Fro, BT.Ho3Fr2, BT.Fro2, BT.Bhb, BT.Bhb, BT.Bhb, BT.Fro2, BT.Ho3Fr2, BT.Fro},
      {BT.Reg, BT.Fro2, BT.Fro2, BT.Bhb, BT.Bhb, BT.Bhb, BT.Fro2, BT.Fro2, BT.Reg},
      },
      PartVCondition = VictoryCondition,
      // Candies
      CandyMatrix = new CandyInfo [,] {
      {Def, Def, Def, Def, Def, Def, Def, Def, Def},

      {Def, Def, Def, Def, Def, Def, Def, Def, Def},
      {Def, Def, Def, Def, Def, Def, Def, Def, Def},
      {Def, Def, Def, Def, Def, Def, Def, Def, Def},
      {Def, Def, Def, Def, Def, Def, Def, Def, Def},
      {Def, Def, Def, Def, Def, Def, Def, Def, Def},

      {Def, Def, Def, Def, Def, Def, Def, Def, Def},
      {Def, Def, Def, Def, Def, Def, Def, Def, Def},
      {Def, Def, Def, Def, Def, Def, Def, Def, Def},
      },
    };

    // The three spawners sit side by side at x 3, 4 and 5 on y 6 and differ in nothing else.
    part.Spawners.Add(new Spawner(new GamePosition(3, 6), SpawnSet, SpawnerType.None, Dir.None, 1, -1, null));
    part.Spawners.Add(new Spawner(new GamePosition(4, 6), SpawnSet, SpawnerType.None, Dir.None, 1, -1, null));
    part.Spawners.Add(new Spawner(new GamePosition(5, 6), SpawnSet, SpawnerType.None, Dir.None, 1, -1, null));
    LevelParts.Add(part);
    
  }

}
