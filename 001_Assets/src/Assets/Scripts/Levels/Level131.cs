/// <summary>
/// Sets up a collect-chocolate level with one 9-by-9 part whose PartVCondition is the same
/// CollectChocolateCondition object as the level's, so that assignment comes first. This level
/// never assigns SpawnSet, so the three spawners added after the grids are handed whatever SpawnSet
/// the base class holds.
/// </summary>
public class Level131 : CollectChocolateLevelSettings {

  public Level131() {

    MaxMoves = 42;
    DefineStarsScore(100, 3500, 4500);  // 1st star, 2nd star, 3rd star

    VictoryCondition = new CollectChocolateCondition();


    // The candy grid leaves the top five rows all Def and places its candies only in the lower
    // four rows.
    LevelPart part = new LevelPart {
      Width = 9, Height = 9, InitialPos = UP.Zero,
      BrickMatrix = new BT[,] {
      {BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Bhb},
      {BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Bhb},
      {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
      {BT.Reg, BT.Hon3, BT.Hon4, BT.Hon6, BT.Hon6, BT.Hon6, BT.Hon4, BT.Hon3, BT.Reg},
      {BT.Reg, BT.Hon3, BT.WCh2, BT.WCh2, BT.WCh2, BT.WCh2, BT.WCh2, BT.Hon3, BT.Reg},
      {BT.Reg, BT.Hon3, BT.Hon3, BT.Hon3, BT.Hon2, BT.Hon3, BT.Hon3, BT.Hon3, BT.Reg},
      {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
      {BT.Bhb, BT.Bhb, BT.Cag, BT.Hon5, BT.Hon6, BT.Hon5, BT.Cag, BT.Bhb, BT.Bhb},
      {BT.Bhb, BT.Bhb, BT.Reg, BT.Hon4, BT.WCh2, BT.Hon4, BT.Reg, BT.Bhb, BT.Bhb},
      },
      PartVCondition = VictoryCondition,
      // Candies
      CandyMatrix = new CandyInfo [,] {
      {Def, Def, Def, Def, Def, Def, Def, Def, Def},
      {Def, Def, Def, Def, Def, Def, Def, Def, Def},
      {Def, Def, Def, Def, Def, Def, Def, Def, Def},
      {Def, Def, Def, Def, Def, Def, Def, Def, Def},
      {Def, Def, Def, Def, Def, Def, Def, Def, Def},

      {FRe, Def, Def, Def, Def, Def, Def, Def, FBl},
      {Def, Def, Yel, Red, Blu, Grn, Orn, Def, Def},
      {Def, Def, Def, Def, Def, Def, Def, Def, Def},
      {Def, Def, Meg, Def, Def, Def, Meg, Def, Def},
      },
    };

    // The three spawners differ only in position: all are at y 7, with x 1, 5 and 9. They are
    // added before the part goes into LevelParts.
    part.Spawners.Add(new Spawner(new GamePosition(1, 7), SpawnSet, SpawnerType.None, Dir.None, 1, -1, null));
    part.Spawners.Add(new Spawner(new GamePosition(5, 7), SpawnSet, SpawnerType.None, Dir.None, 1, -1, null));
    part.Spawners.Add(new Spawner(new GamePosition(9, 7), SpawnSet, SpawnerType.None, Dir.None, 1, -1, null));
    LevelParts.Add(part);

  }

}
