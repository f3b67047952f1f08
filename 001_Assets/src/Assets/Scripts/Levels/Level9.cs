/*
 * Builds a single-part 9x9 PullBears level. The constructor sets the inherited spawn set, move
 * limit, victory condition and score thresholds. It then fills one LevelPart from brick and candy
 * matrices written row by row, adds soda positions and a spawner, and registers the part.
 */
using UnityEngine;
using System.Collections.Generic;

public class Level9 : PullBearsLevelSettings
{
  public Level9 ()
  {

    SpawnSet = SpawnSet5Colors;
    MaxMoves = 20;
    // The count 2 equals the two Bea cells in the candy matrix, while the part below gets a
    // separate condition object built with 1.
    VictoryCondition = new PullBearsCondition (2);

    DefineStarsScore (300, 1500, 2500);

    // Each of the six BT.Cag bricks lies under a non-Def candy: the four F-prefixed ones and both
    // Bea cells.
    LevelPart part0 = new LevelPart () 
    { 
      Width = 9, 
      Height = 9,
      InitialPos = Vector3.zero,

      BearTargetCells = new List<GamePosition> () 
      { 
        new GamePosition (5,9) 
      },
      
      BrickMatrix = 
      new BT[,]
      {
        { BT.Reg, BT.Reg, BT.Reg, BT.Hb, BT.Reg, BT.Hb, BT.Reg, BT.Reg, BT.Reg },
        { BT.Reg, BT.Reg, BT.Reg, BT.Hb, BT.Cup, BT.Hb, BT.Reg, BT.Reg, BT.Reg },
        { BT.Reg, BT.Cag, BT.Reg, BT.Hb, BT.Cup, BT.Hb, BT.Reg, BT.Cag, BT.Reg },
        { BT.Reg, BT.Reg, BT.Reg, BT.Hb, BT.Cag, BT.Hb, BT.Reg, BT.Reg, BT.Reg },
        { BT.Reg, BT.Reg, BT.Reg, BT.Hb, BT.Cag, BT.Hb, BT.Reg, BT.Reg, BT.Reg },
        { BT.Reg, BT.Reg, BT.Reg, BT.Hb, BT.Hb, BT.Hb, BT.Reg, BT.Reg, BT.Reg },
        { BT.Reg, BT.Cag, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Cag, BT.Reg },
        { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
        { BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg, BT.Reg },
      },

      PartVCondition = new PullBearsCondition (1),

      CandyMatrix = new CandyInfo[,] 
      {
        { Def, Def, Def, Def, Emp, Def, Def, Def, Def },
        { Def, Def, Def, Def, Def, Def, Def, Def, Def },
        { Def, FGr, Def, Def, Def, Def, Def, FYe, Def },
        { Def, Def, Def, Def, Bea, Def, Def, Def, Def },
        { Def, Def, Def, Def, Bea, Def, Def, Def, Def },
        { Def, Def, Def, Def, Def, Def, Def, Def, Def },
        { Def, FRe, Def, Def, Def, Def, Def, FBl, Def },
        { Def, Def, Def, Def, Def, Def, Def, Def, Def },
        { Def, Def, Def, Def, Def, Def, Def, Def, Def },
      },
    };

    // This reads part0.Width, so it has to come after the initializer.
    part0.InitialSodaPositions = new InitialSodaPositions (part0.Width, 9, 1, -1, 1);
    // The spawner takes SpawnSet as it was assigned at the top of the constructor.
    part0.Spawners.Add (new Spawner (new GamePosition (5, 6), SpawnSet));
    
    LevelParts.Add (part0);
  }
}
