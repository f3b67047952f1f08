/*
 * Defines a single-part 9x9 PopTheBottles level with its own five-entry spawn set. The candy
 * matrix places seven B-prefixed candies among Def ones, and soda positions are set from the part
 * width. The part is registered without any spawner.
 */
using UnityEngine;

public class Level92 : PopTheBottlesLevelSettings
{
  public Level92 ()
  {
    
    SpawnSet = new CandyInfo[] { Red, Grn, Orn, Blu, Pur };
    MaxMoves = 15;
    // The count 7 equals the number of B-prefixed candies in the candy matrix. Counting from zero,
    // there are three in row 2, two in row 4 and two in row 5.
    VictoryCondition = new PopTheBottlesCondition (7);
    
    DefineStarsScore (100, 2000, 3000);
    
    LevelPart part0 = new LevelPart () 
    { 
      Width = 9, 
      Height = 9,
      InitialPos = Vector3.zero,

      BrickMatrix = 
      new BT[,]
      {
        { BT.Reg, BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg },
        { BT.Reg, BT.Hon1, BT.Reg,  BT.Reg,  BT.Hon2, BT.Reg,  BT.Reg,  BT.Hon1, BT.Reg },
        { BT.Hon1,BT.Reg,  BT.Reg,  BT.Hon2, BT.Reg,  BT.Hon2, BT.Reg,  BT.Reg,  BT.Hon1},
        { BT.Reg, BT.Hon1, BT.Hon3, BT.Reg,  BT.Hon1, BT.Reg,  BT.Hon3, BT.Hon1, BT.Reg},
        { BT.Reg, BT.Hon2, BT.Hon1, BT.Hon3, BT.Hon1, BT.Hon3, BT.Hon1, BT.Hon2, BT.Reg},
        { BT.Hon2,BT.Reg,  BT.Hon1, BT.Reg,  BT.Reg,  BT.Reg,  BT.Hon1, BT.Reg,  BT.Hon2},
        { BT.Hon1,BT.Hon1, BT.Hon1, BT.Reg,  BT.Reg,  BT.Reg,  BT.Hon1, BT.Hon1, BT.Hon1 },
        { BT.Reg, BT.Hon1, BT.Reg,  BT.Hon1, BT.Reg,  BT.Hon1, BT.Reg,  BT.Hon1, BT.Reg },
        { BT.Reg, BT.Hon1, BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Reg,  BT.Hon1, BT.Reg },
      },

      PartVCondition = VictoryCondition,

      CandyMatrix = new CandyInfo[,] 
      {
        { Def, Def, Def, Def, Def, Def, Def, Def, Def },
        { Def, Def, Def, Def, Def, Def, Def, Def, Def },
        { Def, BRe, Def, Def, BGr, Def, Def, BOr, Def },
        { Def, Def, Def, Def, Def, Def, Def, Def, Def },
        { Def, Def, BRe, Def, Def, Def, BOr, Def, Def },
        { Def, BOr, Def, Def, Def, Def, Def, BGr, Def },
        { Def, Def, Def, Def, Def, Def, Def, Def, Def },
        { Def, Def, Def, Def, Def, Def, Def, Def, Def },
        { Def, Def, Def, Def, Def, Def, Def, Def, Def },
      }
    };
    
    // This must follow the initializer because it reads part0.Width. Level9 passes the same
    // arguments except for 9 instead of 1 in second place.
    part0.InitialSodaPositions = new InitialSodaPositions (part0.Width, 1, 1, -1, 1);
    
    LevelParts.Add (part0);

  }
}
