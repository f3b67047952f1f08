/// <summary>
/// Sets up a pop-the-bottles level with one 8-by-8 part, using its own four-colour SpawnSet array,
/// an 18-move limit and a PopTheBottlesCondition(6). The part reuses that same condition object as
/// its PartVCondition, so VictoryCondition has to be assigned before the initializer runs.
/// </summary>
public class Level130 : PopTheBottlesLevelSettings
{

public Level130() {
    SpawnSet = new CandyInfo [] {Grn, Orn, Blu, Yel};

    MaxMoves = 18;

    VictoryCondition = new PopTheBottlesCondition(6);

    DefineStarsScore(500, 11000, 14000);  // 1st star, 2nd star, 3rd star


    // Brick and candy grids are both eight rows of eight. After the initializer,
    // InitialSodaPositions is created from part.Width and 0, which needs the finished part object.
    LevelPart part = new LevelPart
    {
      Width = 8, Height = 8, InitialPos = UP.Zero,
      BrickMatrix = new BT [,] {
        {BT.Reg, BT.Hon2, BT.Hon3, BT.Hon3, BT.Hon3, BT.Hon3, BT.Hon2, BT.Reg},
        {BT.Hon6, BT.Reg, BT.Hon3, BT.Hon3, BT.Hon3, BT.Hon3, BT.Reg, BT.Hon6},
        
        {BT.Hon5, BT.Hon6, BT.Hon5, BT.Reg, BT.Reg, BT.Hon5, BT.Hon6, BT.Hon5},
        {BT.Reg, BT.Hon5, BT.Hon6, BT.Reg, BT.Reg, BT.Hon6, BT.Hon5, BT.Reg},
        {BT.Reg, BT.Hon4, BT.Reg, BT.Hon5, BT.Hon5, BT.Reg, BT.Hon4, BT.Reg},
        {BT.Hon1, BT.Hon1, BT.Hon2, BT.Reg, BT.Reg, BT.Hon2, BT.Hon1, BT.Hon1},

        {BT.Reg, BT.Reg, BT.Hon6, BT.Reg, BT.Reg, BT.Hon6, BT.Reg, BT.Reg},
        {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
      },
      PartVCondition = VictoryCondition,
      // Candies
      CandyMatrix = new CandyInfo [,] {
        {Def, Def, Def, Def, Def, Def, Def, Def},
        {Def, BGr, Def, Def, Def, Def, BBl, Def},

        {Def, Def, Def, Def, Def, Def, Def, Def},
        {Def, Def, Def, Def, Def, Def, Def, Def},

        {Def, Def, BBl, Def, Def, BYe, Def, Def},
        {Def, Def, Def, Def, Def, Def, Def, Def},

        {Def, B2Or, Def, Def, Def, Def, B2Ye, Def},
        {Def, Def, Def, Def, Def, Def, Def, Def},
      },
    };
    // Initial Soda
    part.InitialSodaPositions = new InitialSodaPositions(part.Width, 0);

    LevelParts.Add(part);
  }

}
