/*
 * Sets up a pull-bears level with one 9-by-9 part. The constructor fills the inherited settings,
 * then builds the part's brick grid, candy grid and bear target cells. It gives the part its
 * initial soda and only then adds it to LevelParts. The using directive is there for the List of
 * GamePosition target cells.
 */
using System.Collections.Generic;

public class Level13 : PullBearsLevelSettings {

  public Level13() {

    SpawnSet = SpawnSet4Colors;

    MaxMoves = 27;

    // The level-wide condition takes 2, while the part below gets its own PullBearsCondition(1), a
    // separate object from this one.
    VictoryCondition = new PullBearsCondition(2);

    DefineStarsScore(1000, 12000, 18000); // 1st star, 2nd star, 3rd star


    // Both grids are written as nine rows of nine entries, the same shape as Width and Height of
    // 9.
    LevelPart part = new LevelPart {
      Width = 9, Height = 9, InitialPos = UP.Zero,
      BearTargetCells = new List<GamePosition> {new GamePosition(1, 8), new GamePosition(2, 8), new GamePosition(3, 8), new GamePosition(4, 8),
        new GamePosition(6, 8), new GamePosition(7, 8), new GamePosition(8, 8), new GamePosition(8, 8), new GamePosition(9, 8)},
      BrickMatrix = new BT[,] {
      {BT.Bhb, BT.Reg, BT.Reg, BT.Bhb, BT.Bhb, BT.Bhb, BT.Reg, BT.Reg, BT.Bhb},

      {BT.Cup2, BT.Cup2, BT.Cup2, BT.Cup2, BT.Bhb, BT.Cup2, BT.Cup2, BT.Cup2, BT.Cup2},

      {BT.Cup2, BT.Cup2, BT.Cup2, BT.Cup2, BT.Reg, BT.Cup2, BT.Cup2, BT.Cup2, BT.Cup2},
      {BT.Cup2, BT.Reg, BT.Reg, BT.Cup2, BT.Reg, BT.Cup2, BT.Reg, BT.Reg, BT.Cup2},
      {BT.Cup2, BT.Reg, BT.Reg, BT.Cup2, BT.Reg, BT.Cup2, BT.Reg, BT.Reg, BT.Cup2},
      {BT.Cup2, BT.Reg, BT.Reg, BT.Cup2, BT.Reg, BT.Cup2, BT.Reg, BT.Reg, BT.Cup2},

      {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
      {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
      {BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg},
      },
      PartVCondition = new PullBearsCondition(1),
      // Candies
      CandyMatrix = new CandyInfo [,] {
      {Def, BOr, BBl, Def, Def, Def, BGr, BYe, Def},

      {Def, Def, Def, Def, Def, Def, Def, Def, Def},

      {Def, Def, Def, Def, Def, Def, Def, Def, Def},
      {Def, FBl, FOr, Def, Def, Def, FYe, FGr, Def},
      {Def, Def, Def, Def, Def, Def, Def, Def, Def},
      {Def, Def, Def, Def, Def, Def, Def, Def, Def},

      {Def, Def, Def, Def, Def, Def, Def, Def, Def},
      {Def, Def, Def, Def, Def, Def, Def, Def, Def},
      {Def, Def, Bea, Def, Def, Def, Bea, Def, Def},
      },
    };
    // Initial Soda
    part.InitialSodaPositions = new InitialSodaPositions(part.Width, 5);

    // InitialSodaPositions is set before this Add, outside the initializer, because it reads
    // part.Width, and an object initializer cannot refer to the object it is building.
    LevelParts.Add(part);
  }
}
