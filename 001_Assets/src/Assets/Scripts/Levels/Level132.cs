/// <summary>
/// Sets up a collect-honey-bears level with one tall part, 8 columns by 27 rows, split into three
/// regions that each carry a condition. The level condition asks for 12. That same object is also
/// the part's PartVCondition and the third region's condition, so it must exist before the part and
/// the regions are built. SpawnSet comes from SpawnSet4Colors, though no spawner is added here.
/// </summary>
public class Level132 : CollectHoneyBearsLS {

  public Level132() {

    MaxMoves = 38;
    SpawnSet = SpawnSet4Colors;

    VictoryCondition = new CollectHoneyBearsCondition(12);
    DefineStarsScore(2000, 26000, 30000);  // 1st star, 2nd star, 3rd star


    // Both grids hold 27 rows of 8 entries, matching Height and Width. The candy grid is Def
    // everywhere except rows 15 to 18 counted from the top, which hold the VBl, VGr, FYe, FGr and
    // Meg candies.
    LevelPart part = new LevelPart {
      Width = 8, Height = 27, InitialPos = UP.Zero,
      BrickMatrix = new BT[,] {
      {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
      {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
      {BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb},
      {BT.Bhb, BT.Reg, BT.Reg, BT.Hon6, BT.Hon6, BT.Reg, BT.Reg, BT.Bhb},

      {BT.Reg, BT.Reg, BT.Hon6, BT.Reg, BT.Reg, BT.Hon6, BT.Reg, BT.Reg},
      {BT.Reg, BT.Hon6, BT.Reg, BT.Hon5, BT.Hon5, BT.Reg, BT.Hon6, BT.Reg},
      {BT.Reg, BT.Hon5, BT.Hon5, BT.Reg, BT.Reg, BT.Hon5, BT.Hon5, BT.Reg},
      {BT.Reg, BT.Hon5, BT.HBe6, BT.HBe6, BT.HBe6, BT.HBe6, BT.Hon5, BT.Reg},

      {BT.Reg, BT.Reg, BT.Hon2, BT.HBe3, BT.HBe3, BT.Hon2, BT. Reg, BT.Reg},
      {BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb},
      {BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb},
      {BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb},

      {BT.Bhb, BT.Reg, BT.Reg, BT.Hon6, BT.Hon6, BT.Reg, BT.Reg, BT.Bhb},
      {BT.Bhb, BT.Reg, BT.Hon6, BT.Hon2, BT.Hon2, BT.Hon6, BT.Reg, BT.Bhb},
      {BT.Bhb, BT.Hon6, BT.Reg, BT.Hon2, BT.Hon2, BT.Reg, BT.Hon6, BT.Bhb},
      {BT.Bhb, BT.Reg, BT.Hon2, BT.Hon2, BT.Hon2, BT.Hon2, BT.Reg, BT.Bhb},

      {BT.Bhb, BT.Hon1, BT.Hon2, BT.Hon1, BT.Hon1, BT.Hon2, BT.Hon1, BT.Bhb},
      {BT.Bhb, BT.Reg, BT.Hon2, BT.HBe6, BT.HBe6, BT.Hon2, BT.Reg, BT.Bhb},

      {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
      {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
      {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
      {BT.Reg, BT.Reg, BT.Hon3, BT.Hon3, BT.Hon3, BT.Hon3, BT.Reg, BT.Reg},
      {BT.Reg, BT.Reg, BT.Hon3, BT.HBe6, BT.HBe6, BT.Hon3, BT.Reg, BT.Reg},
      {BT.Reg, BT.Reg, BT.Hon3, BT.Hon3, BT.Hon3, BT.Hon3, BT.Reg, BT.Reg},
      {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
      {BT.Hon2, BT.Hon2, BT.Hon2, BT.Hon2, BT.Hon2, BT.Hon2, BT.Hon2, BT.Hon2},

      {BT.Bhb, BT.HBe6, BT.HBe6, BT.Hon2, BT.Hon2, BT.HBe6, BT.HBe6, BT.Bhb},
      },
      PartVCondition = VictoryCondition,

      // Candies
      CandyMatrix = new CandyInfo [,] {
      {Def, Def, Def, Def, Def, Def, Def, Def},
      {Def, Def, Def, Def, Def, Def, Def, Def},
      {Def, Def, Def, Def, Def, Def, Def, Def},
      {Def, Def, Def, Def, Def, Def, Def, Def},

      {Def, Def, Def, Def, Def, Def, Def, Def},
      {Def, Def, Def, Def, Def, Def, Def, Def},
      {Def, Def, Def, Def, Def, Def, Def, Def},
      {Def, Def, Def, Def, Def, Def, Def, Def},

      {Def, Def, Def, Def, Def, Def, Def, Def},
      {Def, Def, Def, Def, Def, Def, Def, Def},
      {Def, Def, Def, Def, Def, Def, Def, Def},
      {Def, Def, Def, Def, Def, Def, Def, Def},

      {Def, Def, Def, Def, Def, Def, Def, Def},
      {Def, Def, Def, Def, Def, Def, Def, Def},

      {Def, Def, VBl, Def, Def, VGr, Def, Def},
      {Def, FYe, Def, Def, Def, Def, FGr, Def},
      {Def, Def, Def, Def, Def, Def, Def, Def},
      {Def, Meg, Def, Def, Def, Def, Meg, Def},

      {Def, Def, Def, Def, Def, Def, Def, Def},
      {Def, Def, Def, Def, Def, Def, Def, Def},
      {Def, Def, Def, Def, Def, Def, Def, Def},
      {Def, Def, Def, Def, Def, Def, Def, Def},
      {Def, Def, Def, Def, Def, Def, Def, Def},
      {Def, Def, Def, Def, Def, Def, Def, Def},
      {Def, Def, Def, Def, Def, Def, Def, Def},
      {Def, Def, Def, Def, Def, Def, Def, Def},

      {Def, Def, Def, Def, Def, Def, Def, Def},
      },
    };

    // The regions start at y 19, 10 and 1, each 9 apart, and each passes 9 as its last argument.
    // Three times 9 equals the part's Height of 27.
    part.LevelRegions.Add(new LevelRegion(new GamePosition(1, 19), new CollectHoneyBearsCondition(6), 9));
    // The required counts rise from 6 to 8 to the level's 12 across the three regions, in the
    // order they are added.
    part.LevelRegions.Add(new LevelRegion(new GamePosition(1, 10), new CollectHoneyBearsCondition(8), 9));
    // This region gets the level's VictoryCondition instance itself, not a new
    // CollectHoneyBearsCondition(12). Any state it holds is therefore the same object as
    // VictoryCondition and PartVCondition.
    part.LevelRegions.Add(new LevelRegion(new GamePosition(1, 1), VictoryCondition, 9));

    LevelParts.Add(part);
  }

}
