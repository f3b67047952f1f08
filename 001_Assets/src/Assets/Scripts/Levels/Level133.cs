/// <summary>
/// Sets up a collect-chocolate level with one 9-by-9 part, spawning from SpawnSet5Colors and
/// allowing 30 moves. The part's PartVCondition is the same CollectChocolateCondition assigned to
/// VictoryCondition just before the initializer. The finished part is added with no spawners,
/// regions or initial soda.
/// </summary>
public class Level133 : CollectChocolateLevelSettings
{

public Level133() {
    SpawnSet = SpawnSet5Colors;

    MaxMoves = 30;

    DefineStarsScore(500, 4000, 6000);  // 1st star, 2nd star, 3rd star

    VictoryCondition = new CollectChocolateCondition();


    // The nine brick rows of nine match Width and Height. The candy grid is Def everywhere except
    // its sixth row, which holds FBl, Meg, VGr and FRe.
    LevelPart part = new LevelPart
    {
      Width = 9, Height = 9, InitialPos = UP.Zero,
      BrickMatrix = new BT [,] {
      {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
      {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
      {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
      {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
      {BT.WCC1, BT.WCC2, BT.WCC2, BT.Reg, BT.Reg, BT.Reg, BT.WCC2, BT.WCC2, BT.WCC1},

      {BT.Reg, BT.Hb, BT.Reg, BT.Hb, BT.Reg, BT.Hb, BT.Reg, BT.Hb, BT.Reg},

      {BT.WCh2, BT.WCh1, BT.WCh2, BT.WCh1, BT.WCh2, BT.WCh1, BT.WCh2, BT.WCh1, BT.WCh2},
      {BT.Bhb, BT.WCh1, BT.WCh2, BT.WCh1, BT.WCh2, BT.WCh1, BT.WCh2, BT.WCh1, BT.Bhb},
      {BT.Bhb, BT.Bhb, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Bhb, BT.Bhb},
      },
      PartVCondition = VictoryCondition,
      // Candies
      CandyMatrix = new CandyInfo [,] {
      {Def, Def, Def, Def, Def, Def, Def, Def, Def},
      
      {Def, Def, Def, Def, Def, Def, Def, Def, Def},

      {Def, Def, Def, Def, Def, Def, Def, Def, Def},
      {Def, Def, Def, Def, Def, Def, Def, Def, Def},
      {Def, Def, Def, Def, Def, Def, Def, Def, Def},

      {FBl, Def, Meg, Def, Def, Def, VGr, Def, FRe},
      {Def, Def, Def, Def, Def, Def, Def, Def, Def},
      {Def, Def, Def, Def, Def, Def, Def, Def, Def},

      {Def, Def, Def, Def, Def, Def, Def, Def, Def},
      },
    };
    LevelParts.Add(part);
  }

}
